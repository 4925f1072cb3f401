/*
 * Lazily created singleton that logs each Firebase funnel event at most once, tracked by flags
 * kept in SettingDataManager.
 */
using UnityEngine;
using Firebase.Analytics;

namespace TelnezoRpg
{
	public class FirebaseManager
	{
		private static FirebaseManager mInstance;
		
		public FirebaseManager() {}
		public static FirebaseManager instance
		{
			get
			{
				if (mInstance == null)
					mInstance = new FirebaseManager();
				return mInstance;
			}
		}

		public void SetFunnelEvent(FB_EVT evt, int dataNumber = 0)
		{
			// A positive number tracks the event separately per number. Zero or a negative number
			// uses a single flag per event.
			if (dataNumber > 0)
			{
				if (SettingDataManager.instance.IsSetFBFunnelEvent(evt, dataNumber)==false)
				{
					FirebaseAnalytics.LogEvent(evt.ToString());
					SettingDataManager.instance.SetFBFunnelEvent(evt, dataNumber);
				}
			}
			else
			{
				if (SettingDataManager.instance.IsSetFBFunnelEvent(evt)==false)
				{
					FirebaseAnalytics.LogEvent(evt.ToString());
					SettingDataManager.instance.SetFBFunnelEvent(evt);
				}
			}
		}

	}
}
