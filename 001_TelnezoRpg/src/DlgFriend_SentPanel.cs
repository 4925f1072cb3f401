/*
 * Lists the friend requests the user has sent, from a snapshot of the user data manager's waiting
 * friends. Refresh takes the snapshot and empties the cancelled set; a successful cancel response
 * adds that user id to the set and rebuilds the list from the same snapshot, so that row's cancel
 * button gets false.
 */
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
	/// <summary>
	/// User ids cancelled since the last Refresh; as a hash set, a repeated id is kept once.
	/// </summary>
	private System.Collections.Generic.HashSet<ulong> mCancelList = new System.Collections.Generic.HashSet<ulong>();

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
		// Copied into a new list, so later changes to the manager's list don't show until the next
		// Refresh.
		this.prevFriendWaitings = new List<MsgFriend>(UserDataManager.instance.GetFriendWaitings());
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
        ReloadList(this.prevFriendWaitings, DlgFriend_FriendsItem.ItemType.SentRequest, force, (DlgFriend_FriendsItem itemScr, MsgFriend friend) => {
            // Example: after user 42 is cancelled, its row gets false and every other row gets
            // true.
            itemScr.SetBtnRequestCancel(!this.mCancelList.Contains(friend.user_id));
        });
	}

    public void OnPacketRspCancelMakeFriend(HttpResponseCode httpCode, Result resCode, RspCancelMakeFriend rsp)
	{
		if (Clover.Check.IsRspOk(httpCode, resCode))
		{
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
