/*
 * Badge showing how many clan battles remain across the clan-versus-event and clan-versus-clan
 * modes, hidden when none remain. Start hides it, and only Refresh can show it again.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class SelectStageBtnClan_BattleCount : MonoBehaviour
{
	const int CVE_BATTLE_COUNT = 3;

	UILabel mLblCount;

	void Awake()
	{
		mLblCount = transform.GetComponent<UILabel>();
	}

	public void Start()
	{
		NGUITools.SetActive(gameObject, false);
	}

	public void Refresh()
	{
		uint cnt = 0;

		bool isCVE = DlgClan_SelectBattleType_CVE_BattleCount.IsOnCVE();
		if (isCVE)
		{
			// A phase_battle_count of 1 gives 2 here; with 4 CVC battles left as well, the badge
			// shows 6.
			uint cveRemainBattleCnt = CVE_BATTLE_COUNT - UserDataManager.instance.ClanMyMember.phase_battle_count;
			cnt += cveRemainBattleCnt;
		}

		bool isCVC = DlgClan_SelectBattleType_CVC_BattleCount.IsOnCVC();
		if (isCVC)
		{
			uint cvcRemainBattleCnt = UserDataManager.instance.UserClanMyCVCMember.remain_battle_count;
			cnt += cvcRemainBattleCnt;
		}

		bool isActive = 0 != cnt;
		if (isActive)
		{
			mLblCount.text = cnt.ToString();
		}

		NGUITools.SetActive(gameObject, isActive);
	}
}
