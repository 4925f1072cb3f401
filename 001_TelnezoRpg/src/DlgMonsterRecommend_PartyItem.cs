using Protocol;
using SSUnityGameLib;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// One recommended party: its monsters ("Monster0" to "Monster4"), its votes, and a vote button; a
/// player votes for a party once (the vote time is kept on the device by the party panel's key).
/// </summary>
public class DlgMonsterRecommend_PartyItem : MonoBehaviour
{
	private const int MAX_MONSTER = 5;

	private MsgRecommendMonsterParty mParty;

	void Awake()
	{
		this.SetBtnHandler("BtnVote", "OnBtnVote");
	}

	public void SetItem(MsgRecommendMonsterParty party)
	{
		mParty = party;
		for (int i = 0; i < MAX_MONSTER; i++)
		{
			Transform slot = transform.Find("Monster" + i);
			MsgMonster monster = i < party.monster_uid.Count ? GameDataManager.instance.GetMonster(party.monster_uid[i], true) : null;
			NGUITools.SetActive(slot.gameObject, monster != null);
			if (monster != null)
			{
				slot.GetComponent<MonsterItem>().SetData(GameDataManager.instance.ConvertToDisplayMonster(monster, 1));
			}
		}
		transform.Find("TxtVote").GetComponent<UILabel>().text = party.vote_count.ToString();
	}

	private void OnBtnVote()
	{
		string key = DlgMonsterRecommend_PartyPanel.get_vote_party_key(mParty.id.ToString());
		if (!string.IsNullOrEmpty(SSUnityGameProperty.Instance.GetString(key, string.Empty)))
		{
			Toast.Show(StringTable.Get("ustr.monster_recommend.vote.already"));
			return;
		}
		Client.instance.RequestVoteRecommendMonsterParty(mParty.id);
	}
}
