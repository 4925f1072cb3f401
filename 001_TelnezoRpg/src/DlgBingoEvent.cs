/*
 * Runs the bingo event dialog, which shows a countdown to the event's end, an animated character
 * picture and a row of reward slots, one per bingo-completion milestone. On show it reads the
 * user's bingo data and the matching complete-event definition, and it closes itself if either is
 * missing. It binds reward i to slot i and gives each slot a click handler that requests that
 * reward. A repeating one-second invoke keeps the countdown current. When the reward response
 * arrives, the claimed slot and the next one are refreshed, and message bands announce the normal
 * reward and then the special reward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class DlgBingoEvent : Dialog
{
	// Path
	static public string Path = "UI/Lobby/Bingo/DlgBingoEvent";

	// 이벤트 남은 시간 UILabel
	private UILabel mLbRemainingTime;
	private string mStrRemainingTime = string.Empty;

	// 미호 Transform
	private Transform mTrMiho;

	// BINGO 보상 UI
	private List<DlgBingoEvent_RewardItem> mBingoRewardItems;

	// 서버에 저장되어있는 start_local_date, end_local_date
	private ulong mStartTimeStamp;
	private ulong mEndTimeStamp;

	protected override void OnDialogInit()
	{
		base.OnDialogInit();

		var tr = null as Transform;

		tr = transform.Find("Dialog/Top/Center/Title/TimeLabel");
		if(tr != null)
		{
			mLbRemainingTime = tr.GetComponent<UILabel>();
		}

		tr = transform.Find("Dialog/Top/Left/Texture");
		if(tr != null)
		{
			mTrMiho = tr;
		}

		var rewardListTr = transform.Find("Dialog/Top/Center/RewardList");
		if(rewardListTr != null)
		{
			// Slots are collected in hierarchy order and reward i goes to element i, so the child
			// order under RewardList sets the milestone order. Without includeInactive, inactive
			// slots are skipped.
			mBingoRewardItems = rewardListTr.GetComponentsInChildren<DlgBingoEvent_RewardItem>().ToList();
		}

		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	private Protocol.MsgUserBingoEventData mUserBingoEventData;
	private Protocol.MsgBingoCompleteEvent mBingoCompleteEvent;

	protected override void OnDialogShow()
	{
		base.OnDialogShow();

		// The seen flag is set before any validation, so it stays set even when a check below
		// closes the dialog.
		TelnezoRpg.SettingDataManager.instance.HasUserSeenBingoEvent = true;

		mUserBingoEventData = TelnezoRpg.UserDataManager.instance.UserBingoEventData;
		if(mUserBingoEventData == null)
		{
			CloverLog.LogError("UserBingoEventData is null");
			CloseDialog(false);
			return;
		}

		mStartTimeStamp = mUserBingoEventData.start_local_date;
		mEndTimeStamp = mUserBingoEventData.end_local_date;

		mBingoCompleteEvent = TelnezoRpg.GameDataManager.instance.GetBingoCompleteEvent(Convert.ToUInt32(mUserBingoEventData.bingo_complete_event_uid));
		if(mBingoCompleteEvent == null)
		{
			CloverLog.LogError("BingoCompleteEvent is null");
			CloseDialog(false);
			return;
		}

		var rewardList = mBingoCompleteEvent.bingo_complete_event_rewards;
		if(rewardList == null || rewardList.Count == 0)
		{
			CloverLog.LogError("BingoCompleteEventReward is null");
			CloseDialog(false);
			return;
		}

		// Each slot gets its zero-based index. Its delegate sends a request only while the event
		// is active and the index is claimable; otherwise it shows a toast.
		for(int i = 0; i < rewardList.Count; i++)
		{
			mBingoRewardItems[i].SetData(i, rewardList[i].reward, rewardList[i].special_reward);
			mBingoRewardItems[i].OnBtnClick = delegate(uint rewardIndex)
			{
				if(TelnezoRpg.UserDataManager.instance.IsBingoEventActive)
				{
					// 보상을 받을 수 있는 인덱스인지 체크 한다.
					if(TelnezoRpg.UserDataManager.instance.IsBingoEventRewardReceivableByIndex(rewardIndex))
					{
						TelnezoRpg.Client.instance.RequestUserBingoEventReward(rewardIndex);
					}
				}
				else
				{
					Toast.Show(TelnezoRpg.StringTable.Get("ustr.festival.capture.seeyoulater"), Toast.ToastTimeType.Normal, false);
				}
			};
		}

		PlayMihoAnimation();

		// The countdown starts at once and repeats every second. OnBtnClose and the expiry branch
		// both stop it with CancelInvoke, which cancels every Invoke on this component.
		InvokeRepeating("UpdateRemainingTime", 0.0f, 1f);
	}

	protected override void OnBtnClose()
	{
		base.OnBtnClose();

		CancelInvoke();
	}

	private void UpdateRemainingTime()
	{
		// Days and the hour, minute and second parts come from one TimeSpan. For example, 1 day 5
		// hours left shows the day format with 1, while 5 h 3 min 9 s left shows the time format
		// with 5, 3, 9.
		DateTime dtNow = GameTime.DTUserNow;
		DateTime dtEnd = GameTime.GetDateTimeFromUnixTime((long)mEndTimeStamp);
		TimeSpan spanRest = dtEnd - dtNow;

		string strFormat = string.Empty;

		// 아직 종료되지 않은 이벤트인 경우
		if (spanRest.TotalSeconds > 0)
		{
			// 남은 시간이 하루 이상인 경우: "N일 남음"
			if (spanRest.Days > 0)
			{
				strFormat = TelnezoRpg.StringTable.Get("ustr.day.left.tag");
				mLbRemainingTime.text = string.Format(strFormat, spanRest.Days);
			}
			else
			{
				strFormat = TelnezoRpg.StringTable.Get("ustr.time.left");
				mLbRemainingTime.text = string.Format(strFormat, spanRest.Hours, spanRest.Minutes, spanRest.Seconds);
			}
		}
		else // 종료된 이벤트인 경우: "만료"
		{
			mLbRemainingTime.text = TelnezoRpg.StringTable.Get("ustr.dlg.dungeon.info.expired.time");

			CancelInvoke();
		}
	}

	private void PlayMihoAnimation()
	{
		if(mTrMiho != null)
		{
			var tweenAlpha = mTrMiho.GetComponent<TweenAlpha>();
			if(tweenAlpha != null)
			{
				tweenAlpha.enabled = true;
				tweenAlpha.ResetToBeginning();
			}

			var tweenPosition = mTrMiho.GetComponent<TweenPosition>();
			if(tweenPosition != null)
			{
				tweenPosition.enabled = true;
				tweenPosition.ResetToBeginning();
			}
		}
	}

	public void OnPacketRspUserBingoEventReward(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspUserBingoEventReward rsp)
	{
		if(Clover.Check.IsRspOk(httpCode, resCode))
		{
			mUserBingoEventData = rsp.user_bingo_event_data;

			// The server returns the next claimable index, so the slot just claimed is
			// rewardableIndex - 1. Claiming slot 0 returns 1, which refreshes slots 0 and 1 and
			// titles the band as completion 1. Values of 0 or above the slot count are rejected.
			int rewardableIndex = Convert.ToInt32(mUserBingoEventData.rewardable_idx);
			if(rewardableIndex <= 0)
			{
				CloverLog.LogError("RewardableIndex value error");
				return;
			}

			if(rewardableIndex > mBingoRewardItems.Count)
			{
				CloverLog.LogError("RewardableIndex value error");
				return;
			}

			// Refresh reads UserDataManager's bingo data, not the rsp stored above.
			mBingoRewardItems[rewardableIndex - 1].Refresh();
			if(rewardableIndex < mBingoRewardItems.Count)
			{
				mBingoRewardItems[rewardableIndex].Refresh();
			}

			// Message Band
			Protocol.MsgReward reward = mBingoCompleteEvent.bingo_complete_event_rewards[rewardableIndex - 1].reward;
			Protocol.MsgReward specialReward = mBingoCompleteEvent.bingo_complete_event_rewards[rewardableIndex - 1].special_reward;
			string prefabName = string.Empty;
			string atlasName = string.Empty;
			string spriteName = string.Empty;
			string iconText = string.Empty;
			Vector3 localScale = Vector3.one;
			string itemName = string.Empty;

			RewardUIHelper swHelper = new RewardUIHelper();
			swHelper.Set(reward);
			swHelper.Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref localScale, ref itemName);
			string title = string.Format(TelnezoRpg.StringTable.Get("ustr.bingo.complete.times"), rewardableIndex);
			string desc = string.Format(TelnezoRpg.StringTable.Get("ustr.toast.receive.gift.friend"), iconText, itemName);

			var msgBand = Dialog.Create<DlgMessageBand>(false);

			msgBand.SetData(title, desc, atlasName, spriteName);
			// The special-reward band is created from this callback, so it appears after the first
			// band reports back. The helper and ref locals captured here are overwritten for it.
			msgBand.SetOnDialogMsg = delegate(string msg)
			{
				if(specialReward != null)
				{
					swHelper.Set(specialReward);
					swHelper.Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref localScale, ref itemName);
					title = string.Format(TelnezoRpg.StringTable.Get("ustr.bingo.complete.times"), rewardableIndex);
					desc = string.Format(TelnezoRpg.StringTable.Get("ustr.toast.receive.gift.friend"), iconText, itemName);

					msgBand = Dialog.Create<DlgMessageBand>(false);

					msgBand.SetData(title, desc, atlasName, spriteName);
					msgBand.SetOnDialogMsg = delegate(string msg2)
					{};
				}
			};
		}
		else
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
