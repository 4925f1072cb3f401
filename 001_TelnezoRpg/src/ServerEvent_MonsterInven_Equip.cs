/*
 * Fills a rolling ticker with the titles and expiry times of the running server events that
 * ServerEventHelper classes as equipment events, then starts it at item 0. Init clears the
 * previous items first, so calling it again rebuilds the ticker.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;
using System.Collections.Generic;

public class ServerEvent_MonsterInven_Equip : MonoBehaviour 
{
	UIRolling mRolling;

	void Awake()
	{
		mRolling = transform.Find("Rolling").GetComponent<UIRolling>();
	}

	public void Init()
	{
		if (mRolling == null)
		{
			return;
		}

		mRolling.Clear();

		List<MsgRunningServerEvent> events = ServerEventManager.instance.GetRunningEvents();
		// Every item is 300 wide and UIRollingItem.HEIGHT tall, with z set to 0.
		Vector3 itemSize = new Vector2(300f, UIRollingItem.HEIGHT);
		for (int i = 0; i < events.Count; i++)
		{
			MsgRunningServerEvent evt = events[i];
			if (ServerEventHelper.IsEquipEvent(evt))
			{
				string evtStr = ServerEventHelper.GetEventTitleString(evt);
				long timeToGo = evt.GetEventExpiredTime();
				// The background type comes from the index in the full event list, not from the
				// number of equipment events added so far.
				mRolling.AddItem(evtStr, timeToGo, UIRollingItem.GetBackgroundType(i), itemSize);
			}
		}

		mRolling.InitRolling(0);
	}
}
