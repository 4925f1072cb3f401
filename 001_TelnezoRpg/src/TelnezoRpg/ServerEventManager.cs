using System.Collections.Generic;
using Protocol;

namespace TelnezoRpg
{
	/// <summary>
	/// The server events running now (rune upgrade discounts and the like). None is known until the
	/// server sends them, so none runs.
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

		/// <summary>The running event of that type, or null.</summary>
		public MsgRunningServerEvent GetRunningEventByType(MsgRunningServerEvent.ServerEventType type)
		{
			return mRunningEvents.Find(e => e.event_type == type);
		}
	}
}
