/*
 * Fills the list with the monsters that GetSummonableMonsterList gives for one summon type,
 * showing TxtMsg when there are none. One item at a time is marked: touching an item moves the
 * mark to it and opens a DlgMonsterSummon_CompoundPopup for its entry.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The compound tree of a summon type: the monsters its summons make, one list item each. Touching
/// one marks it and opens its compound popup.
/// </summary>
public class DlgMonsterSummon_CompoundTree : Dialog
{
    public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon_CompoundTree";

    private UIInfiniteTableView mTableView;
    private List<SummonableListItem> mSummons;
    private DlgMonsterSummon_CompoundTree_ListItem mSelected;

    protected override void OnDialogInit()
    {
        base.OnDialogInit();
        mTableView = GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    public void SetData(MsgSummon.SummonType type)
    {
        mSummons = GameDataManager.instance.GetSummonableMonsterList(type);
        NGUITools.SetActive(GetDialogChild("TxtMsg").gameObject, mSummons.Count == 0);
        mTableView.InitOrRefresh(mSummons.Count, (cellItem, index) =>
        {
            // Fills nothing for an index outside the current list.
            if (index < 0 || index >= mSummons.Count)
                return;
            DlgMonsterSummon_CompoundTree_ListItem item = cellItem.Target.GetComponent<DlgMonsterSummon_CompoundTree_ListItem>();
            item.SetData(mSummons[index]);
            // Cells are reused, so each fill switches an item on only when it is the marked one.
            item.SetActive(item == mSelected);
            item.SetOnTouch = () =>
            {
                // The previous item is unmarked first, so only one item is ever active.
                if (mSelected != null)
                {
                    mSelected.SetActive(false);
                }
                mSelected = item;
                item.SetActive(true);
                Dialog.Create<DlgMonsterSummon_CompoundPopup>().SetData(item.SummonableListItem);
            };
        });
    }
}
