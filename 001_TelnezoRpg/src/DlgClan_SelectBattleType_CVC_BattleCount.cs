/*
 * Shows three round icons for the user's remaining clan-versus-clan battles. The icons are cached
 * on Awake. Start hides the whole object unless the user's clan is playable. Otherwise it
 * refreshes, which also hides the object when the user is not in the current versus phase.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;


public class DlgClan_SelectBattleType_CVC_BattleCount : MonoBehaviour
{
	/// <summary>
	/// Must match the number of Round_i children, Round_0 to Round_2, which Awake looks up without
	/// null checks.
	/// </summary>
	private const int CVC_BATTLE_COUNT					= 3;
	private const string CVC_AVAILABLE_BATTLE_ICON			= "icon_256";
	private const string CVC_UNAVAILABLE_BATTLE_ICON		= "icon_256_2";

	Transform mTrCVENoBattleCount;
	Transform mTrCVCNoBattleCount;

	UISprite[] mSpCVCBattleCount = new UISprite[CVC_BATTLE_COUNT];


	private void Awake()
	{
		for( int i = 0; i < CVC_BATTLE_COUNT; ++i )
		{
			mSpCVCBattleCount[i] = transform.Find( "Round_" + i ).GetComponent<UISprite>();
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
		UpdateCVCBattleCount();
	}

	public static bool IsOnCVC()
	{
		if(UserDataManager.instance.IsExistClan())
		{
			uint phase = GameDataManager.instance.GetCurrClanVsPhaseIdx(UserDataManager.instance.Clan.timezone);
			MsgUserCVCMember myCVCMember = UserDataManager.instance.UserClanMyCVCMember;

			// Phase 0 means no current phase, so the user counts as in CvC only when their member
			// entry is for the current phase.
			if(phase != 0 && myCVCMember != null && myCVCMember.phase == phase)
			{
				return true;
			}
		}

		return false;
	}

	void UpdateCVCBattleCount()
	{
		bool bIsOn = IsOnCVC();

		NGUITools.SetActive(this.gameObject, bIsOn);

		if(bIsOn)
		{
			// For example, with remain_battle_count 1, Round_0 shows the available icon and
			// Round_1 and Round_2 the unavailable one.
			for(int i = 0; i < CVC_BATTLE_COUNT; ++i )
				mSpCVCBattleCount[i].spriteName = ( ( i >= UserDataManager.instance.UserClanMyCVCMember.remain_battle_count ) ? CVC_UNAVAILABLE_BATTLE_ICON : CVC_AVAILABLE_BATTLE_ICON );
		}
	}
}
