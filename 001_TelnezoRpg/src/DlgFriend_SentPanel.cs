using Clover;
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

//----------------------------------------
// 送ったリクエストリストのパネル
//----------------------------------------
public class DlgFriend_SentPanel : DlgFriend_BasePanel {
	private List<MsgFriend> prevFriendWaitings;
	private System.Collections.Generic.HashSet<ulong> mCancelList = new System.Collections.Generic.HashSet<ulong>();
	System.Comparison<MsgFriend> mComparer = new System.Comparison<MsgFriend>(Utils.CompareFriendByLastLogin);

	// constructor
	public DlgFriend_SentPanel() {}

    //-----------------------------------
    // methods
    //-----------------------------------
	void Awake() {}

	protected override void Start() {
		base.Start();
		Refresh();
	}

	void Update()
	{
	}

    //-----------------------------------
    // public methods
    //-----------------------------------
	public override void Refresh(bool force = false)
	{
		// Copy the manager's list so the sort below reorders only this panel's view, not the
		// shared data.
		this.prevFriendWaitings = new List<MsgFriend>(UserDataManager.instance.GetFriendWaitings());
		// Cancel marks last only until the next refresh, when the reloaded list replaces them.
		this.mCancelList.Clear();

		ReloadItems(force);
	}

    //-----------------------------------
    // private methods
    //-----------------------------------

	private void HideDisableMessageBox()
	{
		NGUITools.SetActive(transform.Find("Dark").gameObject, false);
	}

	private void ShowDisableMessage(string msg)
	{
		NGUITools.SetActive(transform.Find("Dark").gameObject, true);
		transform.Find("Dark/Txt").GetComponent<UILabel>().text = msg;
	}

	private void OnItemSelected(DlgFriend_FriendsItem itemObj)
    {
    }

	private void ReloadItems(bool force = false)
    {
        Transform scrollTrans = transform.Find("List/ScrollView");
        int friendsNum = this.prevFriendWaitings.Count;
        if (friendsNum > 0) {
            // Sorted on each reload so row indexes match last-login order; an empty list needs no
            // sort.
            this.prevFriendWaitings.Sort(this.mComparer);
        }
        var inftview = scrollTrans.GetComponent<UIInfiniteTableView>();
        inftview.InitOrRefresh(friendsNum, (UIInfiniteTableCellItem item, int index) => {
            friendsNum = this.prevFriendWaitings.Count;
            GameObject itemObj = item.Target;
            var itemScr = itemObj.GetComponent<DlgFriend_FriendsItem>();
            // The row is filled only when the index is within the current list.
            if (index < this.prevFriendWaitings.Count) {
                MsgFriend friend = this.prevFriendWaitings[index];
                itemScr.SetData(DlgFriend_FriendsItem.ItemType.SentRequest, friend);
                // A cancelled request stays in its row, but its cancel button is hidden.
                itemScr.SetBtnRequestCancel(!this.mCancelList.Contains(friend.user_id));
                itemScr.SetOnBtnIcon = (DlgFriend_FriendsItem selectedItem, MsgFriend friend_) => {
                    this.mParentDlg.ShowFriendUserMonster(friend_);
                    return true;
                };
            }
        }, null);

        // Only a forced refresh scrolls back to the start; plain reloads after a cancel keep the
        // scroll position.
        if (force)
        {
            inftview.ResetPosition();
        }

        // The empty-list message shows only when no requests were loaded.
        bool showMsg = (friendsNum == 0);
        NGUITools.SetActive(transform.Find("TxtMsg").gameObject, showMsg);
	}

    public void OnPacketRspCancelMakeFriend(HttpResponseCode httpCode, Result resCode, RspCancelMakeFriend rsp)
	{
		if (Clover.Check.IsRspOk(httpCode, resCode))
		{
			// Marked rather than removed, so row positions stay unchanged until the next Refresh.
			this.mCancelList.Add(rsp.friend_user_id);
			ReloadItems();
		}
        else if (resCode == Result.INVALID_PARAM) {
            ShowFriendsDataErrorDialog();
        }
        else
        {
			Utils.ShowCommonErrorDialog(resCode);
        }
	}
}
