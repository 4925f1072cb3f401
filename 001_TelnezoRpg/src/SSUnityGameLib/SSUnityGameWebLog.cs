using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace SSUnityGameLib
{
	/// <summary>
	/// The game's web event log: each event is one JSON line with the event id, the time, the device and
	/// the fields FuncToAttachLog adds (versions, player). The lines go to the console log.
	/// </summary>
	public class SSUnityGameWebLog : MonoBehaviour
	{
		public static Action<Dictionary<string, object>> FuncToAttachLog;

		private const string DeviceIdKey = "SSUnityGameWebLog.DeviceID";

		/// <summary>An id made once for this device and kept in PlayerPrefs.</summary>
		public static string GetDeviceID()
		{
			string id = PlayerPrefs.GetString(DeviceIdKey, "");
			if (string.IsNullOrEmpty(id))
			{
				id = Guid.NewGuid().ToString("N");
				PlayerPrefs.SetString(DeviceIdKey, id);
				PlayerPrefs.Save();
			}
			return id;
		}

		public static void Log(string eventId, Dictionary<string, object> args)
		{
			Dictionary<string, object> entry = new Dictionary<string, object>(args);
			if (FuncToAttachLog != null)
			{
				FuncToAttachLog(entry);
			}
			entry["event"] = eventId;
			entry["time"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
			entry["device_id"] = GetDeviceID();

			Debug.Log("[WebLog] " + JsonConvert.SerializeObject(entry));
		}
	}
}
