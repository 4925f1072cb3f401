/*
 * Lists friend gifts and lets the player receive them all at once. Refresh updates the parent's
 * friend badge, then rebuilds the list, which is sorted by the shared gift comparer. The response
 * handlers refresh on success and then show a toast or a summary. On failure they show an
 * item-missing box or the common error dialog.
 */
using UnityEngine;
using TelnezoRpg;
using Clover;
using Protocol;
using System.Collections.Generic;

public class DlgGift_FriendPanel : DlgGift_BasePanel
{
    UIButton mBtnReceiveAll;

    void Awake()
    {
        // Cached in Awake so ReloadItems can enable or disable the button without another lookup.
        mBtnReceiveAll = transform.Find("BtnReceiveAll").GetComponent<UIButton>();
    }

    protected override void Start()
    {
        base.Start();
        this.SetBtnHandler("BtnReceiveAll", "OnBtnReceiveAll");
    }

    private void Update()
    {

    }

    public override void Refresh()
    {
        // The badge is updated first, so it matches the list rebuilt next.
        mParentDlg.UpdateMsgCount(DlgGift.PanelType.Friend);

        ReloadItems();
    }

    /// <summary>
    /// Built once, so each reload reuses one delegate for sorting.
    /// </summary>
    private System.Comparison<MsgUserGift> mComparer = new System.Comparison<MsgUserGift>(Utils.CompareUserGiftById);

    private void ReloadItems()
    {
        Transform child = transform.Find("List");

        // Sort below reorders this list object in place.
        List<MsgUserGift> listGiftsFriend = UserDataManager.instance.GetUserGift(MsgUserGift.GiftSenderType.Friend);
        int size = listGiftsFriend.Count;

        // Lists of 0 or 1 gifts are already in order.
        if (size > 1) {
            listGiftsFriend.Sort(mComparer);
        }

        UIInfiniteTableView tableView = child.GetComponent<UIInfiniteTableView>();

        // The table gets the row count and a fill callback. The callback captures listGiftsFriend,
        // so row index i shows the i-th gift after sorting.
        tableView.Init(size, (UIInfiniteTableCellItem item, int index) => 
        {
            var go = item.Target;
            var cell = go.GetComponent<DlgGift_Item>();
            cell.SetData(listGiftsFriend[index]);
        }, null);

        tableView.ResetPosition();

        bool isEmpty = size == 0;
        ShowEmptyListMsg(isEmpty);

        // With no gifts the button is disabled, and the empty message shows instead.
        mBtnReceiveAll.isEnabled = size > 0;
    }

    private void OnBtnReceiveAll()
    {
        var things = UserDataManager.instance.GetUserGift(MsgUserGift.GiftSenderType.Friend);
        // A null or empty list sends no request.
        if (things != null && things.Count > 0)
        {
            Client.instance.RequestReceiveAllUserGift(MsgUserGift.GiftSenderType.Friend);
        }
    }
    
    public void OnPacketRspReceiveUserGift(HttpResponseCode httpCode, Result resCode, RspReceiveUserGift rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {    //refresh
            Refresh();
            // The toast uses the single gift in the response, after the list is reloaded.
            ShowReceivedToast(rsp.gift.gift_uid, rsp.gift.gift_amount);
        }
        else if (resCode == Result.USTR_NO_SUCH_ITEM)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.err.item.not.exist"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    public void OnPacketRspReceiveAllUserGift(HttpResponseCode httpCode, Result resCode, RspReceiveAllUserGift rsp) 
    {
        if (Check.IsRspOk(httpCode, resCode))
        {    //refresh
            Refresh();

            string format = StringTable.Get("ustr.toast.receive.gift.friend.all");
            {
                Toast.Show(format, Toast.ToastTimeType.Normal, false);
            }

            // The currencies received are summed in a box; gifts with no currency among them are listed one by one.
            GameObject goSummary = Instantiate(ResourceManager.instance.Load("UI/Lobby/Gift/ReceiveAllUserGift") as GameObject);
            if (goSummary.GetComponent<ReceiveAllUserGift>().SetData(rsp.gifts) > 0)
            {
                DlgMessageBox.Create(format).AddCustomUI(goSummary);
            }
            else
            {
                // The unused summary instance is destroyed before the multi-reward dialog takes
                // the gifts.
                Destroy(goSummary);
                Dialog.Create<DlgMultiReward>().SetData(rsp.gifts, format);
            }
        }
        else if (resCode == Result.USTR_NO_SUCH_ITEM)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.err.item.not.exist"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

	public void OnPacketRspGetGiftAll(HttpResponseCode httpCode, Result resCode, RspGetGiftAll rsp)
    {
		if (Check.IsRspOk(httpCode, resCode))
		{	//refresh
			// Only reloads; no toast is shown for this response.
			Refresh();
		}
		else if (resCode == Result.USTR_NO_SUCH_ITEM)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.err.item.not.exist"), DlgMessageBox.MsgBoxType.Confirm);
		}
		else {
            Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
