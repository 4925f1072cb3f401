/*
 * Lists the active boosts that affect stages in an infinite table view. These are running server
 * events of the gold, monster-exp and rare-appearance types, plus the user's own active boosters.
 * Refresh merges both sources, passes the list to ClientUserBooster.EliminateRedundancy and binds
 * each cell to a DlgServerEvent_SelectStage_Item. A once-per-second invoke then drives each bound
 * item's countdown until the dialog closes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using System.Linq;

public class DlgServerEvent_SelectStage : Dialog
{
	public static string Path = "UI/SelectStage/DlgServerEvent_SelectStage";

	List<ClientUserBooster.UserBoostInfo> mEvents;
	/// <summary>
	/// Cell components bound by list index; an entry stays null until its cell is first shown.
	/// </summary>
	List<DlgServerEvent_SelectStage_Item> mItems;
	UIInfiniteTableView mTableview;

	protected override void OnDialogInit()
	{
		mTableview = transform.Find("Dialog/List/ScrollView").GetComponent<UIInfiniteTableView>();
	}

	protected override void OnDialogShow()
	{
		SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
		Refresh();
	}

	/// <summary>
	/// 외부에서 이 Dialog를 리프레쉬 할 때 호출됨
	/// 특수한 경우가 아니라면 이 메서드에는 아무것도 손대지 맙시다!
	/// </summary>
	public void Refresh()
	{
		List<MsgRunningServerEvent> LocalEvents = ServerEventManager.instance.GetRunningEvents();
		List<ClientUserBooster.UserBoostInfo> BoosterEvents = ClientUserBooster.GetActiveUserBoosters();

		// With nothing to show, both lists become null and no countdown is started.
		if (LocalEvents.Count == 0 && BoosterEvents.Count == 0)
		{
			mEvents = null;
			mItems = null;
		}
		else
		{
			mEvents = new List<ClientUserBooster.UserBoostInfo>();
			mItems = new List<DlgServerEvent_SelectStage_Item>();

			for (int i = 0; i < LocalEvents.Count; ++i)
			{
				MsgRunningServerEvent evt = LocalEvents[i];
				// 골드, 경험치, 희귀 몬스터 출현 상승 이벤트
				if (evt.event_type == MsgRunningServerEvent.ServerEventType.SVREVT_BattleResultGold ||
					evt.event_type == MsgRunningServerEvent.ServerEventType.SVREVT_BattleResultMonsterExp ||
					evt.event_type == MsgRunningServerEvent.ServerEventType.SVREVT_IncreaseAppearMonsterByRareType)
				{
					mEvents.Add(new ClientUserBooster.UserBoostInfo(evt));
				}
			}
			mEvents.AddRange(BoosterEvents);
			ClientUserBooster.EliminateRedundancy(mEvents);

			if (mTableview != null)
			{
				mTableview.InitOrRefresh(mEvents.Count, (UIInfiniteTableCellItem cellItem, int index) =>
				{
					GameObject go = cellItem.Target.gameObject;


					if (index >= mEvents.Count || index < 0)
						return;


					// Pads the list with nulls so that index is valid; index 3 with 1 entry adds 3
					// nulls, giving 4 entries.
					if (index >= mItems.Count)
					{
						int addToCnt = index - mItems.Count + 1;
						for (int i = 0; i < addToCnt; i++)
						{
							mItems.Add(null);
						}
					}


					{
						var item = go.GetComponent<DlgServerEvent_SelectStage_Item>();
						if (item != null)
						{
							item.SetData(mEvents[index]);

							mItems[index] = item;
						}
					}
				}, null);
			}

			// Cancelling first stops repeated Refresh calls from stacking several timers.
			CancelInvoke("UpdateRemainTime");
			InvokeRepeating("UpdateRemainTime", 0f, 1f);
		}
	}

	protected override void OnBtnClose()
	{
		// Stops the countdown timer before the base class closes the dialog.
		CancelInvoke("UpdateRemainTime");
		base.OnBtnClose();
	}

	void UpdateRemainTime()
	{
		// mItems is null when Refresh found no events.
		if (mItems != null)
		{
			for (int i = 0; i < mItems.Count; ++i)
			{
				if (mItems[i] != null)
					mItems[i].UpdateRemainTime();
			}
		}
	}
}
