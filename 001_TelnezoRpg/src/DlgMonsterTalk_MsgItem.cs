/*
 * Displays one monster-talk board message, or a "more" row in its place, and sends a like vote for
 * that message. Awake attaches a REST listener aimed at the board server and caches the row's
 * labels. SetMsgItem fills the labels from a message, and SetMoreBtn swaps the row for the "more"
 * row. SendVote refuses a repeat vote using a timestamp kept in local game properties under a key
 * built from the message id and the player's id, then asks the client to send the vote.
 * SetVoteMessageTime writes that timestamp.
 */
using UnityEngine;
using System;
using TelnezoRpg;
using Clover;
using Protocol;
using SSUnityGameLib;

public class DlgMonsterTalk_MsgItem : MonoBehaviour {

	/// <summary>
	/// Holds the message last passed to SetMsgItem; SetScore and SendVote read it, so SetMsgItem
	/// must run first.
	/// </summary>
	private MsgBoardMessage				mMessage;

	protected RestAPIConnectionListner	boardConn;
	
	private Transform mMsgItem;
	private UISprite mBest;
	private UILabel mName;
	private UILabel mMsg;
	private UILabel mLevel;
	private UILabel mLikeCount;
	private Transform mMoreItem;
	private UILabel mMoreLabel;
	private UIButton mBtn;
	private int mIndex;

	void Awake(){
		// 通信系の初期化
		boardConn = gameObject.AddComponent<RestAPIConnectionListner>();
		boardConn.RegistTarget(this);
		boardConn.setHttpConnection(gameObject.AddComponent<BestHttpConnection>());
		boardConn.setServerUrl(LoginManager.instance.BoardServerUrl);
		
		mMsgItem = transform.Find("MsgItem");
		mBest = mMsgItem.Find("Best").GetComponent<UISprite>();
		mName = mMsgItem.Find("TxtName").GetComponent<UILabel>();
		mMsg = mMsgItem.Find("TxtMsg").GetComponent<UILabel>();
		// Encoding is turned off so board text is shown as typed, without NGUI markup being
		// parsed.
		mMsg.supportEncoding = false;
		mLevel = mMsgItem.Find("TxtLevel").GetComponent<UILabel>();
		mLikeCount = mMsgItem.Find("TxtLikeCount").GetComponent<UILabel>();
		mMoreItem = transform.Find("MoreItem");
		mMoreLabel = mMoreItem.Find("Label").GetComponent<UILabel>();
		this.SetBtnHandler("MsgItem/Button", "SendVote");
		
		mBtn = GetComponent<UIButton>();
	}

	void Update(){
	}

	public void SetMsgItem(MsgBoardMessage msg , int index ){
		// A null message leaves the row in its current state.
		if (msg == null) {
			return;
		}
		mMessage = msg;
		mMsgItem.gameObject.SetActive(true);
		mMoreItem.gameObject.SetActive(false);
		mIndex = index;
		SetBestActive (mMessage.best);
		mName.text = StringTable.Get(mMessage.name);
		mMsg.text = mMessage.msg;
		mLevel.text = string.Format("{0} {1}", StringTable.Get("ustr.present.level"), mMessage.lev);
		mLikeCount.text = mMessage.score.ToString();
	}

	public void SetBestActive(bool active){
		NGUITools.SetActive(mBest.gameObject, active);
	}

	public void SetMoreBtn(){
		mMoreItem.gameObject.SetActive(true);
		mMsgItem.gameObject.SetActive(false);
		mMoreLabel.text = StringTable.Get("ustr.monster_talk.more");
	}

	public void SetScore(){
		mLikeCount.text = mMessage.score.ToString();
	}

	public void SendVote(){
		var path = "/vote/"+ mMessage.id + "/"; 
		DateTime last_voted_date = DlgMonsterTalk_MsgItem.GetVotedMessageTime(mMessage.id.ToString());
		// The default DateTime means there is no stored time for this message, so the vote goes
		// ahead.
		if (!last_voted_date.Equals(default(DateTime))) {
			DateTime now = System.DateTime.Now;
			TimeSpan diff = now - last_voted_date;
			// TimeSpan.Days counts whole days and drops the remainder. 47 hours gives 1 and blocks
			// the vote; 48 hours gives 2 and allows it. The lockout therefore lasts just under two
			// days.
			if (diff.Days <= 1) {
				Toast.Show(StringTable.Get("ustr.monster_talk.already.voted"));
				return;
			}
		}

		TelnezoRpg.Client.instance.RequestVoteBoard(mMessage.id);
	}

	public static string get_vote_message_key(string message_id) {
		string id = Utils.getUUID();
		// The device UUID is the player id under an offline login; any other login type uses the
		// SNS user id instead.
		string platform_user_id = id;
		if (SNSManager.TryLoginType != AccountPlatformType.OFFLINE) {
			platform_user_id = SNSManager.instance.UserId;
		}
		string message_key = string.Format("monster_talk_message_id_{0}_platform_user_id_{1}", message_id, platform_user_id);
		CloverLog.Log("key : " + message_key);
		return message_key;
	}

	public static DateTime GetVotedMessageTime(string message_id) {		
		string message_key = get_vote_message_key(message_id);
		string time = SSUnityGameProperty.Instance.GetString(message_key, string.Empty);
		// With no stored value this returns default(DateTime), which SendVote treats as never
		// voted.
		if (time.Equals(string.Empty)) {
			return default(System.DateTime);
		}
		return DateTime.Parse(time);
	}

	public static void SetVoteMessageTime(ulong message_id) {
		string message_key = get_vote_message_key(message_id.ToString());
		// Stores local time in the current culture's default format, the same text that
		// GetVotedMessageTime parses back.
		string time = System.DateTime.Now.ToString();
		SSUnityGameProperty.Instance.SetString(message_key, time);
	}
}
