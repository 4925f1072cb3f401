using System.Collections.Generic;
using Protocol;

namespace TelnezoRpg
{
	/// <summary>
	/// The server events running now (rune upgrade discounts, battle bonuses and the like), as the
	/// server sent them.
	/// </summary>
	public class ServerEventManager
	{
		private static ServerEventManager sInstance;

		public static ServerEventManager instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new ServerEventManager();
				}
				return sInstance;
			}
		}

		private List<MsgRunningServerEvent> mRunningEvents = new List<MsgRunningServerEvent>();

		/// <summary>The events the server sent, in place of those known before.</summary>
		public void SetRunningEvents(List<MsgRunningServerEvent> events)
		{
			mRunningEvents = new List<MsgRunningServerEvent>(events);
		}

		/// <summary>The events not yet ended.</summary>
		public List<MsgRunningServerEvent> GetRunningEvents()
		{
			return mRunningEvents.FindAll(e => e.end_time == 0 || (long)e.end_time > GameTime.ServerUtcNow);
		}

		/// <summary>The running event of that type, or null.</summary>
		public MsgRunningServerEvent GetRunningEventByType(MsgRunningServerEvent.ServerEventType type)
		{
			return mRunningEvents.Find(e => e.event_type == type);
		}
	}
}
