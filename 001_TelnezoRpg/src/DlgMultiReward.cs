/*
 * Dialog that lists rewards in an infinite scrolling table, built from either user gifts or
 * set-free monster results. SetData fills the table through the matching UpdateRewards overload,
 * then sets the title and two description labels. Each visible cell passes its row's entry to its
 * DlgMultiRewardItem.
 */
using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

public class DlgMultiReward : Dialog
{
    public static string Path = "UI/Common/DlgMultiReward";

    private UIInfiniteTableView mITV;

    protected override void OnDialogInit()
    {
        // Must run before SetData, because UpdateRewards uses this cached table view.
        this.mITV = GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    public void SetData(List<MsgUserGift> userGifts, string title = "", string desc = "", string desc2 = "")
    {
        this.UpdateRewards(userGifts);
        this.GetDialogChild("Title/Label").GetComponent<UILabel>().text = title;
        this.GetDialogChild("Desc/Label").GetComponent<UILabel>().text = desc;
        this.GetDialogChild("Desc2/Label").GetComponent<UILabel>().text = desc2;
    }

    public void SetData(List<MsgSetFreeMonsterInfo> sfmInfos, string title = "", string desc = "", string desc2 = "")
    {
        this.UpdateRewards(sfmInfos);
        this.GetDialogChild("Title/Label").GetComponent<UILabel>().text = title;
        this.GetDialogChild("Desc/Label").GetComponent<UILabel>().text = desc;
        this.GetDialogChild("Desc2/Label").GetComponent<UILabel>().text = desc2;
    }

    private void UpdateRewards(List<MsgUserGift> userGifts)
    {
        // The row count comes from the list, and the callback binds each cell to the entry at its
        // index. The captured list must therefore keep its length while the table can still ask
        // for rows.
        this.mITV.InitOrRefresh(userGifts.Count, delegate (UIInfiniteTableCellItem item, int index)
        {
            DlgMultiRewardItem component = item.Target.gameObject.GetComponent<DlgMultiRewardItem>();
            component.SetData(userGifts[index]);
        }, null);
    }

    private void UpdateRewards(List<MsgSetFreeMonsterInfo> sfmInfos)
    {
        this.mITV.InitOrRefresh(sfmInfos.Count, delegate (UIInfiniteTableCellItem item, int index)
        {
            DlgMultiRewardItem component = item.Target.gameObject.GetComponent<DlgMultiRewardItem>();
            component.SetData(sfmInfos[index]);
        }, null);
    }
}
