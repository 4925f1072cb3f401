using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
	/// <summary>
	/// The game's texts by key, read once from Resources/Strings; a key with no text shows the key.
	/// Also the checks of names and messages against the forbidden words of that file.
	/// </summary>
	public class StringTable
	{
		/// <summary>Keys named in code; each stands for its name in lower case with '_' read as '.'.</summary>
		public enum ID
		{
			USTR_OK,
			USTR_LOBBY,
			USTR_ERR_NAME_INVALID,
			USTR_ERR_NAME_FORBIDDEN,
			USTR_ERR_NAME_RESTRICTLENGTH,
			USTR_DLG_SELECT_CHAR_POPUP_CHECKNAME_OK,
			USTR_DLG_SHOP_INSTANT_DESC,
			USTR_PACKAGE_NAME_CHAGE_CONDITION,
			USTR_AIRSHIP_LOAD,
			USTR_AIRSHIP_NONE_CHANGE,
			USTR_USER_INFO_AIRSHIP_MODULE,
			USTR_USER_INFO_AIRSHIP_SKIN_SELECT,
			uid_event_lupin_clue_title,
			uid_event_lupin_help_clue,
			uid_event_lupin_left_day,
			uid_event_lupin_left_time,
			uid_event_lupin_more_clue,
			ustr_colossus_siegfried_soulstone,
			ustr_dlg_common_refresh_succeed,
			ustr_dlg_dungeon_substage_select_guardian_expired,
			ustr_festival_capture_seeyoulater,
			ustr_mission_reward_special,
			ustr_toast_receive_gift,
		}

		/// <summary>The layout of Resources/Strings.</summary>
		private class StringsFile
		{
			public Dictionary<string, string> strings = new Dictionary<string, string>();
			public List<string> forbidden = new List<string>();
		}

		private static StringTable sInstance;

		public static StringTable instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new StringTable();
				}
				return sInstance;
			}
		}

		private readonly StringsFile mFile;

		private StringTable()
		{
			TextAsset asset = Resources.Load<TextAsset>("Strings");
			mFile = asset != null ? JsonConvert.DeserializeObject<StringsFile>(asset.text) : new StringsFile();
		}

		public static string Get(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return string.Empty;
			}
			string text;
			return instance.mFile.strings.TryGetValue(key, out text) ? text : key;
		}

		/// <summary>The text of a table's string uid (its key through GameDataManager).</summary>
		public static string Get(uint uid)
		{
			string key = GameDataManager.instance.GetStrByUid(uid);
			return string.IsNullOrEmpty(key) ? uid.ToString() : Get(key);
		}

		/// <summary>The element's name, the text of "str.element.N" (N the element's value).</summary>
		public static string Get(Protocol.MonsterElementType element)
		{
			return Get("str.element." + (int)element);
		}

		public static string Get(ID id)
		{
			return Get(id.ToString().ToLowerInvariant().Replace('_', '.'));
		}

		/// <summary>Resources path of the title logo texture in the player's language.</summary>
		public static string GetTitleLogoTexture()
		{
			return IsKorean() ? "UI/Title/title_logo_ko" : "UI/Title/title_logo_en";
		}

		public static bool IsKorean()
		{
			return SettingDataManager.instance.UserLanuage == "ko";
		}

		/// <summary>The name of a stage difficulty.</summary>
		public static string GetFromDifficuly(StageDifficultyType difficulty)
		{
			return Get("ustr.stage.difficulty." + difficulty.ToString().Replace("SDT_", string.Empty).ToLowerInvariant());
		}

		/// <summary>Length as the game counts it: a character outside ASCII counts two.</summary>
		public int GetCloverLength(string text)
		{
			return string.IsNullOrEmpty(text) ? 0 : text.Sum(c => c < 128 ? 1 : 2);
		}

		private bool HasForbidden(string text)
		{
			string lower = text.ToLowerInvariant();
			return mFile.forbidden.Any(w => lower.Contains(w.ToLowerInvariant()));
		}

		/// <summary>The text with each forbidden word replaced by '*'s.</summary>
		public string ReplaceForbidden(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			foreach (string word in mFile.forbidden)
			{
				int idx;
				while ((idx = text.IndexOf(word, StringComparison.OrdinalIgnoreCase)) >= 0)
				{
					text = text.Substring(0, idx) + new string('*', word.Length) + text.Substring(idx + word.Length);
				}
			}
			return text;
		}

		public string ReplaceChatForbidden(string text)
		{
			return ReplaceForbidden(text);
		}

		/// <summary>True if the name's length (GetCloverLength) is within min..max and it holds no forbidden word.</summary>
		public bool IsAvailableUserName(string name, uint minLength, uint maxLength, out Result result)
		{
			int length = GetCloverLength(name);
			if (length < minLength || length > maxLength || name.Any(char.IsWhiteSpace))
			{
				result = Result.INVALID_USER_NAME_LENGTH;
				return false;
			}
			if (HasForbidden(name))
			{
				result = Result.FORBIDDEN_USER_NAME;
				return false;
			}
			result = Result.SUCCESS;
			return true;
		}

		/// <summary>True if the message's length is within min..max and it holds no forbidden word.</summary>
		public bool IsAvailableHelloMsg(string message, int minLength, int maxLength, out Result result)
		{
			int length = GetCloverLength(message);
			if (length < minLength || length > maxLength)
			{
				result = Result.E_INVALID_TEXT_LENGTH;
				return false;
			}
			if (HasForbidden(message))
			{
				result = Result.RES_SELFDESC_FORBIDDEN_WORD;
				return false;
			}
			result = Result.SUCCESS;
			return true;
		}
	}
}
