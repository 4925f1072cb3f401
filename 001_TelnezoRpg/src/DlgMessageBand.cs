using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Band across the screen announcing a result: a title, a description and an icon (an object
/// of the caller's, or a sprite). A touch on it (BtnClose) sends DlgMsgClose and closes it.
/// </summary>
public class DlgMessageBand : Dialog
{
    public static string Path = "UI/Common/DlgMessageBand";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    /// <summary>Announces a status effect (e.g. one a monster has learnt): its name shows in the icon slot.</summary>
    public static DlgMessageBand Create(string title, string desc, MsgStatusEffect statusEffect)
    {
        DlgMessageBand dlg = Create<DlgMessageBand>();
        dlg.SetTexts(title, desc, false);
        dlg.SetIconText(StringTable.Get(statusEffect.name));
        return dlg;
    }

    /// <summary>Announces a monster skill: its name shows in the icon slot.</summary>
    public void SetData(string title, string desc, MsgMonsterSkill skill, bool celebration)
    {
        SetTexts(title, desc, celebration);
        SetIconText(StringTable.Get(skill.name));
    }

    /// <summary>Announces a monster: its name shows in the icon slot.</summary>
    public void SetData(string title, string desc, MsgUserMonster monster)
    {
        SetData(title, desc, monster, true, false);
    }

    /// <summary>Announces a monster, or its soul stones: the monster's name shows in the icon slot.</summary>
    public void SetData(string title, string desc, MsgUserMonster monster, bool isMonster, bool isSoulStone)
    {
        SetTexts(title, desc, isMonster);
        string name = StringTable.Get(GameDataManager.instance.GetMonster(monster.monster_uid).name);
        SetIconText(isSoulStone ? string.Format(StringTable.Get("ustr.soulstone.of"), name) : name);
    }

    /// <summary>Shows the caller's object in the icon slot at the given scale.</summary>
    public void SetData(string title, string desc, GameObject icon, Vector3 scale, bool celebration = false)
    {
        SetTexts(title, desc, celebration);
        Transform slot = GetIconSlot();
        icon.transform.parent = slot;
        icon.transform.localPosition = Vector3.zero;
        icon.transform.localScale = scale;
    }

    public void SetData(string title, string desc, GameObject icon)
    {
        SetData(title, desc, icon, false);
    }

    public void SetData(string title, string desc, GameObject icon, bool celebration)
    {
        SetData(title, desc, icon, Vector3.one, celebration);
    }

    /// <summary>Shows the sprite of that atlas in the icon slot; a zero scale keeps the sprite's own.</summary>
    public void SetData(string title, string desc, string atlasName, string spriteName, bool celebration = false, Vector3 scale = default(Vector3))
    {
        SetTexts(title, desc, celebration);
        Transform slot = GetIconSlot();
        UISprite sprite = slot.Find("Sprite").GetComponent<UISprite>();
        sprite.atlas = ResourceManager.instance.LoadUIAtlas(atlasName);
        sprite.spriteName = spriteName;
        if (scale != Vector3.zero)
        {
            sprite.transform.localScale = scale;
        }
    }

    public void SetLocalPosition(Vector3 pos)
    {
        GetDialogRoot().localPosition = pos;
    }

    private void SetTexts(string title, string desc, bool celebration)
    {
        GetDialogChild("Title").GetComponent<UILabel>().text = title;
        GetDialogChild("Desc").GetComponent<UILabel>().text = desc;
        NGUITools.SetActive(GetDialogChild("Celebration").gameObject, celebration);
    }

    private void SetIconText(string text)
    {
        GetIconSlot().Find("Txt").GetComponent<UILabel>().text = text;
    }

    private Transform GetIconSlot()
    {
        return GetDialogChild("Icon").GetComponent<DlgMessageBand_IconTransform>().transform;
    }
}
