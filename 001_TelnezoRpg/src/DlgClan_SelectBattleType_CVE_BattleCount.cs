/*
 * Shows three round icons for the user's clan-versus-environment battles in the current phase.
 * Awake caches the icons, and Start hides the object unless the clan is playable. Refresh then
 * shows the object only while IsOnCVE holds, and marks the rounds already used.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgClan_SelectBattleType_CVE_BattleCount : MonoBehaviour
{
	private const int CVE_BATTLE_COUNT					= 3;
	private const string CVE_AVAILABLE_BATTLE_ICON		= "icon_246";
	private const string CVE_UNAVAILABLE_BATTLE_ICON	= "icon_247";

	UISprite[] mSpCVEBattleCount = new UISprite[CVE_BATTLE_COUNT];



	private void Awake()
	{
		for( int i = 0; i < CVE_BATTLE_COUNT; ++i )
		{
			mSpCVEBattleCount[i] = transform.Find( "Round_" + i ).GetComponent<UISprite>();
		}
	}


	void Start()
	{
		if(UserDataManager.instance.IsPlayableClan())
		{
			NGUITools.SetActive(this.gameObject, true);
			Refresh();
		}
		else
		{
			NGUITools.SetActive(this.gameObject, false);
		}
	}

	private void Refresh()
	{
		UpdateCVEBattleCount();
	}

	/// <summary>
	/// True only when the user has a clan and a member entry, the per-battle round setting is
	/// positive, the user has rounds left under it, a season history exists, and the battle times
	/// for now have a positive start that differs from the end.
	/// </summary>
	public static bool IsOnCVE()
	{
		if(UserDataManager.instance.Clan != null && UserDataManager.instance.ClanMyMember != null)
		{
			int iMaxRoundCount = GameDataManager.GetSetting("clan.round.count.per.battle", true).v_int;

			if(iMaxRoundCount > 0 && UserDataManager.instance.ClanMyMember.phase_battle_count < (uint)(iMaxRoundCount))
			{
				long[] arrBattleTimes = null;
				long now = UserDataManager.instance.ConvertUtcToUserClanTime(GameTime.ServerUtcNow);
				
				arrBattleTimes = UserDataManager.instance.GetClanSeasonBattleTimeByUnixTime(now);

				MsgClanSeasonHistory msg = UserDataManager.instance.CurrentClanSeasonHistory;

				// A start equal to the end, or a start of zero or less, is treated as no battle
				// window.
				if(msg != null && arrBattleTimes != null && arrBattleTimes.Length > 1 && arrBattleTimes[0] != arrBattleTimes[1] && arrBattleTimes[0] > 0)
				{
					return true;
				}
			}
		}

		return false;
	}

	void UpdateCVEBattleCount()
	{
		bool bIsOn = IsOnCVE();

		NGUITools.SetActive(this.gameObject, bIsOn);

		if(bIsOn)
		{
			// Rounds are counted down from a fixed 3. For example, phase_battle_count 1 gives 3 -
			// 1 = 2, so Round_0 and Round_1 show as available and Round_2 as used.
			for(int i = 0; i < CVE_BATTLE_COUNT; ++i )
				mSpCVEBattleCount[i].spriteName = ( ( i >= ( 3 - UserDataManager.instance.ClanMyMember.phase_battle_count ) ) ? CVE_UNAVAILABLE_BATTLE_ICON : CVE_AVAILABLE_BATTLE_ICON );
		}
	}
}
