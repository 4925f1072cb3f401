/*
 * Builds event logs and sends them to the SSUnityGameWebLog component, with an optional parallel
 * Google Analytics event. Init should run first: it enables that component and installs a callback
 * that adds version, server and, when a user exists, player fields to a log's argument dictionary.
 * The Log overloads gather input into one dictionary. When a user exists and the event's log
 * template lists meta names, the lazily created singleton maps each name to a private
 * parameterless LogMeta method found by reflection and adds their JSON results under "ext".
 * Helpers also turn a protobuf message into Base64 and the current user into compact JSON.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using Newtonsoft.Json;
using Protocol;


namespace TelnezoRpg
{
	/// <summary>
	/// Web log.
	/// </summary>
	public class WebLog
	{
		static WebLog mInstance = null;
		Dictionary<string, MethodInfo> mLogMetaMethodInfoMap;

		public static void Init() {
			SSUnityGameLib.SSUnitySingleton<SSUnityGameLib.SSUnityGameWebLog>.Instance.enabled = true;
			// Assignment through the indexer overwrites same-named keys already in args; with no
			// user, only the five version and server keys are set.
			SSUnityGameLib.SSUnityGameWebLog.FuncToAttachLog = (Dictionary<string, object> args) => {
				args["client_v"] = MonoBehaviourSingleton<LoginManager>.instance.Version;
				args["server_v"] = MonoBehaviourSingleton<LoginManager>.instance.ServerVersion;
				args["data_v"] = MonoBehaviourSingleton<LoginManager>.instance.DataVersion.ToString();
				args["server_build"] = MonoBehaviourSingleton<LoginManager>.instance.ServerBuildType;
				args["server_tz"] = MonoBehaviourSingleton<LoginManager>.instance.ServerTimeZone;
				if (UserDataManager.instance.IsExistUser())
				{
					args["user_id"] = UserDataManager.instance.User.UserId.ToString();
					args["name"] = UserDataManager.instance.User.Name;
					args["gold"] = UserDataManager.instance.User.Gold.ToString();
					args["gem"] = UserDataManager.instance.User.Gem.ToString();
					args["lev"] = UserDataManager.instance.User.Lev.ToString();
					args["exp"] = UserDataManager.instance.User.Exp.ToString();
					args["energy"] = UserDataManager.instance.User.Energy.ToString();
					args["public_key"] = UserDataManager.instance.Account.public_key;
				}
			};
		}
		public static void GALogScreen()
		{
			// GALogScreen and GALog do nothing when GoogleAnalyticsV3 has no instance.
			if(GoogleAnalyticsV3.getInstance () != null)
			{
				GoogleAnalyticsV3.getInstance().LogScreen(SceneManager.GetSceneNameForLog());
			}
		}

		public static void GALog(string category, string eventId, long delta = 1)
		{
			if(GoogleAnalyticsV3.getInstance () != null)
			{
				EventHitBuilder builder = new EventHitBuilder();
				builder.SetEventCategory (category);
				builder.SetEventAction (eventId);
				builder.SetEventValue(delta);

				GoogleAnalyticsV3.getInstance().LogEvent(builder);
			}
		}

		/// <summary>
		/// args are read as key, value pairs, and with an odd count the trailing key is dropped,
		/// e.g. ("a","1","b") yields only a=1. A repeated key keeps its last value, and this
		/// overload never sends to Google Analytics.
		/// </summary>
		public static void Log(string eventId, params string[] args)
		{
			if (eventId == null)
				return;

			Dictionary<string, object> dic_obj = new Dictionary<string, object>();
			for (int i = 0; i < args.Length - 1; i+=2)
			{
				dic_obj[args[i]] = args[i + 1];
			}
			Log(eventId, dic_obj, false);
		}
		public static void Log(string eventId, bool useGA = false)
		{
			if (eventId == null)
				return;

			Dictionary<string, object> args = new Dictionary<string, object>();
			Log(eventId, args, useGA);
		}

		/// <summary>
		/// The caller's dictionary is changed in place; "ext" is added with Add, so a dictionary
		/// that already holds "ext" makes this throw.
		/// </summary>
		public static void Log(string eventId, Dictionary<string, object> args, bool useGA = false)
		{
			if ( UserDataManager.instance.IsExistUser() )
			{
				MsgLogTemplte template = GameDataManager.instance.GetLogTemplate(eventId);
				if(template != null && template.meta.Count > 0)
					args.Add("ext", instance.GetLogMeta(template.meta));
			}
			SSUnityGameLib.SSUnityGameWebLog.Log(eventId, args);

			if (useGA) {
				// delta is 0 when absent, not GALog's default of 1; when present it must be a
				// string holding a whole number, or the cast or parse throws. The GA category is
				// the current scene name.
				long delta = 0;
				if ( args.ContainsKey( "delta" ) )
					delta = long.Parse((string)args["delta"]);
				GALog (SceneManager.GetSceneNameForLog(), eventId, delta);
			}
		}

		public static string ProtoToBase64String(ProtoBuf.IExtensible msg)
		{
			// Serialize writes the whole message into the stream, and ToArray copies all its bytes
			// whatever the position, so no rewind is needed.
			MemoryStream st = new MemoryStream();
			Protocol.Serializer ser = new Protocol.Serializer ();
			ser.Serialize (st, msg);

			return Convert.ToBase64String(st.ToArray ());
		}

		public static string ProtoToJsonString(Protocol.MsgUser msg)
		{
			// Every field comes from UserDataManager's current user and account; numbers become
			// strings, and the JSON is written on one line.
			var user = new Dictionary<string, object> {
				{ "user_id",		UserDataManager.instance.User.UserId.ToString() },
				{ "name",			UserDataManager.instance.User.Name },
				{ "gold",			UserDataManager.instance.User.Gold.ToString() },
				{ "gem",			UserDataManager.instance.User.Gem.ToString() },
				{ "lev",			UserDataManager.instance.User.Lev.ToString() },
				{ "exp",			UserDataManager.instance.User.Exp.ToString() },
				{ "public_key",		UserDataManager.instance.Account.public_key },
				{ "repr_mon",		UserDataManager.instance.User.RepresentativeMonsterId.ToString() },
				{ "arena_point",	UserDataManager.instance.User.ArenaPoint.ToString() },
				{ "arena_ticket",	UserDataManager.instance.User.ArenaTicket.ToString() },
				{ "energy",			UserDataManager.instance.User.Energy.ToString() },
				{ "tutorial_step",	UserDataManager.instance.User.TutorialStep.ToString() },
				{ "dungeon_ticket",	UserDataManager.instance.User.DungeonTicket.ToString() },
			};
			var jsonUser = JsonConvert.SerializeObject(user, Newtonsoft.Json.Formatting.None);

			return jsonUser;
		}

		public static WebLog instance
		{
			get
			{
				// Created on first access; InitWebLog fills the reflection map before the instance
				// is returned.
				if(mInstance == null) {
					mInstance = new WebLog();
					mInstance.InitWebLog();
				}
				return mInstance;
			}
		}

		void InitWebLog()
		{
			mLogMetaMethodInfoMap = new Dictionary<string, MethodInfo>();
			// Reading instance here does not recurse, because mInstance was set before InitWebLog
			// ran; it returns this same object.
			RegisterLogMetaHandler(instance);
		}

		/// <summary>
		/// Keeps only non-public, parameterless instance methods whose lowercased names start with
		/// "logmeta", keyed by that lowercased name, e.g. LogMetaUserRune becomes
		/// "logmetauserrune".
		/// </summary>
		void RegisterLogMetaHandler(System.Object obj)
		{
			// get methodInfo.
			MethodInfo[] methodInfoArray =
				obj.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic);
			
			// set methodInfo method using methodInfoName.
			foreach (MethodInfo methodInfo in methodInfoArray)
			{
				ParameterInfo[] parameterInfoArray = methodInfo.GetParameters();
				if(parameterInfoArray.Length > 0)
					continue;
				
				string methodInfoName = methodInfo.Name.ToLower();
				
				if(methodInfoName.StartsWith("logmeta"))
					mLogMetaMethodInfoMap[methodInfoName] = methodInfo;
			}
		}

		/// <summary>
		/// Each LogMeta method returns a JSON string, which GetLogMeta stores under the meta name
		/// that selected it.
		/// </summary>
		private string LogMetaUser()
		{
			return JsonConvert.SerializeObject(UserDataManager.instance.User);
		}

		private string LogMetaUserRune()
		{
			return JsonConvert.SerializeObject(UserDataManager.instance.UserRunes);
		}

		private string LogMetaUserMonster()
		{
			return JsonConvert.SerializeObject(UserDataManager.instance.GetUserMonsterList(true, false));
		}

		/// <summary>
		/// Meta names get the "logmeta" prefix but are not lowercased, so they must already be
		/// lowercase: "user" finds LogMetaUser, while "User" finds nothing. Unknown names are
		/// skipped, and the OrderedDictionary keeps template order but throws on a repeated name.
		/// </summary>
		System.Collections.Specialized.OrderedDictionary GetLogMeta(List<string> metas)
		{
			System.Collections.Specialized.OrderedDictionary meta =
				new System.Collections.Specialized.OrderedDictionary();

			foreach(var item in metas)
			{
				string key = "logmeta" + item;
				if(mLogMetaMethodInfoMap.ContainsKey(key))
				{
					MethodInfo methodInfo = mLogMetaMethodInfoMap[key];
					
					if(methodInfo != null)
						meta.Add(item, methodInfo.Invoke(this, null));
				}
			}
			return meta;
		}
	}
}
