using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Shows a newly received equipment: its icon, name and grade, marked when a grade-up item raised it.
/// Closing it by a touch runs SetOnReceiveEnd.
/// </summary>
public class DlgShop_NewRuneRecved : Dialog
{
    public static string Path = "UI/Lobby/Shop/DlgShop_NewRuneRecved";

    public delegate void deleOnReceiveEnd();
    public deleOnReceiveEnd SetOnReceiveEnd;

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("Touch/BtnTouch", "OnBtnClose");
    }

    public void SetUserEquipDetail(Protocol.MsgUserEquip userEquip, string icon, uint grade, bool isGradeUp)
    {
        Protocol.MsgEquip equip = GameDataManager.instance.GetEquip(userEquip.equip_uid);
        GetDialogChild("Equip/Icon").GetComponent<UISprite>().spriteName = icon;
        GetDialogChild("Equip/TxtName").GetComponent<UILabel>().text = equip != null ? StringTable.Get(equip.name) : string.Empty;
        GetDialogChild("Equip/TxtGrade").GetComponent<UILabel>().text = (equip != null ? equip.grade : grade).ToString();
        NGUITools.SetActive(GetDialogChild("Equip/GradeUp").gameObject, isGradeUp);
    }

    /// <summary>A rune got from a rune box: the box's icon, the rune's name and its rare.</summary>
    public void SetUserRuneDetail(Protocol.MsgUserRune userRune, string boxIcon)
    {
        Protocol.MsgRune rune = GameDataManager.instance.GetRune(userRune.rune_uid);
        GetDialogChild("Equip/Icon").GetComponent<UISprite>().spriteName = boxIcon;
        GetDialogChild("Equip/TxtName").GetComponent<UILabel>().text = rune != null ? RuneHelper.MakeRuneName(rune, userRune.tier) : string.Empty;
        GetDialogChild("Equip/TxtGrade").GetComponent<UILabel>().text = userRune.rare.ToString();
        NGUITools.SetActive(GetDialogChild("Equip/GradeUp").gameObject, false);
    }

    protected override void OnBtnClose()
    {
        base.OnBtnClose();
        if (SetOnReceiveEnd != null)
        {
            SetOnReceiveEnd();
        }
    }
}
