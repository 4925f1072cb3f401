using TelnezoRpg;
using UnityEngine;

/// <summary>
/// One dungeon kind in a list of dungeons: its name in "Txt", its icon, the "Selected" mark; a tap
/// goes to SetOnBtnClick.
/// </summary>
public class DlgDungeon_Item_Info : MonoBehaviour
{
    public delegate bool OnDeleBtnClick();
    public OnDeleBtnClick SetOnBtnClick = () => { return true; };

    public DlgDungeon_Panel_Base.DungeonType DungeonType { get; private set; }

    void Awake()
    {
        this.SetBtnHandler(transform, "OnBtnClick");
    }

    public void SetData(DlgDungeon_Panel_Base.DungeonType type, int index)
    {
        DungeonType = type;
        string key = type.ToString().ToLowerInvariant();
        transform.Find("Txt").GetComponent<UILabel>().text = StringTable.Get("ustr.dlg.dungeon.type." + key);
        transform.Find("Icon").GetComponent<UISprite>().spriteName = "icon_dungeon_" + key;
    }

    public void SetSelected(bool selected)
    {
        NGUITools.SetActive(transform.Find("Selected").gameObject, selected);
    }

    private void OnBtnClick()
    {
        SetOnBtnClick();
    }
}
