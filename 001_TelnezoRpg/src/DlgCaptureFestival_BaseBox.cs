/*
 * Base for the bottom boxes of the capture festival dialog. It registers as a packet handler while
 * enabled, looks up an optional title label and rolling counter in Awake, and redraws through the
 * virtual Refresh whenever Show(true) is called. Subclasses get helpers that roll the counter on
 * from the last shown score, fill the next-goal gift info from ticket conditions, and play a queue
 * of lucky ticket reward bands before refreshing.
 */
using UnityEngine;
using System.Collections;
using TelnezoRpg;

public class DlgCaptureFestival_BaseBox : MonoBehaviour 
{
	/// <summary>
	/// This is a string table key, not display text; Start translates it only when it is set.
	/// </summary>
	public string			Title				= string.Empty;
	private		UILabel					mLblTitle			= null;
	private		UINumberRolling			mUINumberRolling	= null;
	/// <summary>
	/// Holds the last score given to UpdateCounter, which becomes the starting point of the next
	/// roll.
	/// </summary>
	private		int						mRollingNumber		= 0;

	#region	OVERRIDE
	protected	virtual void OnEnable()
	{
		// Registration follows the enabled state and is undone in OnDisable.
		Client.instance.RegisterPacketHandler(this, 10);
	}

	protected virtual void OnDisable()
	{
		Client.instance.UnregisterPacketHandler(this);
	}

	protected virtual void Awake()
	{
		// Both children are optional; a box without them skips title and counter updates.
		Transform tr	= transform.Find("Head/TxtTitle");
		if(tr != null) mLblTitle = tr.GetComponent<UILabel>();

		tr				= transform.Find("Contents/Counter/UINumberRolling");
		if(tr != null) mUINumberRolling = tr.GetComponent<UINumberRolling>();
	}

	protected virtual void Start()
	{
		if(!string.IsNullOrEmpty(Title)) SetTitle(StringTable.Get(Title));
	}
	#endregion

	#region	Method
	protected void SetTitle(string s)
	{
		if(mLblTitle == null) return;

		mLblTitle.text	= s;
	}

	public virtual void Show(bool b)
	{
		NGUITools.SetActive(gameObject, b);

		if(b)
		{
			// Refresh runs on every show, not only the first.
			Refresh();
		}
	}

	protected virtual void Refresh() {}

	protected IEnumerator UpdateCounter(int score, int rollingCnt)
	{
		if(mUINumberRolling == null) yield break;

		yield return new WaitForSeconds(0.1f);

		// The counter snaps to the previous score with no rolling, then 0.1 seconds later rolls to
		// the new score over 0.3 seconds; for example, scores 50 then 80 roll from 50 to 80, not
		// from 0.
		mUINumberRolling.SetNumber(mRollingNumber, 0, 0, LeanTweenType.easeInOutSine, 0);

		yield return new WaitForSeconds(0.1f);

		mUINumberRolling.SetNumber(score, 1, rollingCnt, LeanTweenType.easeOutSine, 0.3f);
		mRollingNumber = score;
	}

	protected void UpdateNextReward(Protocol.MsgCaptureFestivalTicketCondition.TicketConditionType type, uint self_score, uint global_score)
	{
		Protocol.MsgCaptureFestivalTicketCondition		tc		= GameDataManager.instance.GetNextCaptureFestivalTicketCondition(type, Protocol.MsgCaptureFestivalTicketCondition.TicketConditionActor.SELF_USER, self_score);
		if(tc == null) return;

		// Because && binds tighter than ||, the global lookup uses global_score when the next
		// personal goal is already met and is not a ranking goal, or when it is a ranking goal;
		// otherwise it uses 0.
		if(tc.count <= self_score && tc.type != Protocol.MsgCaptureFestivalTicketCondition.TicketConditionType.RANKING || tc.type == Protocol.MsgCaptureFestivalTicketCondition.TicketConditionType.RANKING)
		{
			tc		= GameDataManager.instance.GetNextCaptureFestivalTicketCondition(type, Protocol.MsgCaptureFestivalTicketCondition.TicketConditionActor.GLOBAL_STAT, global_score);
		}
		else
		{
			tc		= GameDataManager.instance.GetNextCaptureFestivalTicketCondition(type, Protocol.MsgCaptureFestivalTicketCondition.TicketConditionActor.GLOBAL_STAT, 0);
		}

		if(tc == null) return;

		// If any label path is missing, the gift info is left untouched.
		Transform		trTitle		= transform.Find("Contents/GiftInfo/TxtTitle");
		if(trTitle == null) return;
		Transform		trCount		= transform.Find("Contents/GiftInfo/Gift/TxtCount");
		if(trCount == null) return;

		UILabel			lblTitle	= trTitle.GetComponent<UILabel>();
		UILabel			lblCount	= trCount.GetComponent<UILabel>();

		if(lblTitle != null && lblCount != null)
		{
			// The goal count is shown in currency format, with the reward amount beside the gift.
			lblTitle.text	= string.Format(StringTable.Get("ustr.festival.capture.aim.count"), Utils.ToCurrency(tc.count));
			lblCount.text	= tc.reward.amount.ToString();
		}
	}

	protected IEnumerator RewardLuckyTicket(uint uid)
	{
		Protocol.MsgCaptureFestivalTicketCondition	tc	= GameDataManager.instance.GetCaptureFestivalTicketCondition(uid);
		if(tc == null) yield break;

		bool		isFinish								= false;
		DlgMessageBand	dlg		= RewardCaptureFestivalLuckyTicket(tc);
		if(dlg == null) 
		{
			isFinish		= true;
		}

		// This callback is the only thing that ends the wait, so each band must report back before
		// the next reward is shown.
		dlg.SetOnDialogMsg	= delegate(string dlgMsg) 
		{
			isFinish		= true;
		};

		while(!isFinish)
		{
			yield return new WaitForEndOfFrame();
		}
	}

	protected IEnumerator RewardAndRefresh(System.Collections.Generic.List<uint> reward_ticket_uids)
	{
		foreach(uint uid in reward_ticket_uids)
		{
			yield return StartCoroutine(RewardLuckyTicket(uid));
		}

		// Refresh runs once, after every band in the list has closed.
		Refresh();
	}

	protected	DlgMessageBand	RewardCaptureFestivalLuckyTicket(Protocol.MsgCaptureFestivalTicketCondition tc)
	{
		DlgMessageBand			dlg		= Dialog.Create<DlgMessageBand>();
		GameObject				rsc		= (GameObject)ResourceManager.instance.Load("UI/Lobby/CaptureFestival/DlgCaptureFestival_TicketReward", null, null);
		GameObject				go		= (GameObject)GameObject.Instantiate(rsc, Vector3.zero, Quaternion.identity);

		string	msg		= string.Format(StringTable.Get(tc.title), tc.count);
		string	desc	= string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), tc.reward.amount, StringTable.Get("ustr.festival.capture.ticket"));

		dlg.SetData(msg, desc, go, new Vector3(0.7f, 0.7f, 0.7f));
		SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

		return dlg;
	}
	#endregion
}
