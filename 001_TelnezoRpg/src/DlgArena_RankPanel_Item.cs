/*
 * Draws one row of the arena ranking list from a RankUser: the rank or round, a league mark,
 * level, name, message, winning points and a four-monster deck. Awake finds the child widgets by
 * path. SetData stores the user and the panel's Type, and Refresh redraws each part. For
 * Type.PrevWinner the user object must be an ArenaPrevWinner, because UpdateRank casts it to read
 * Round.
 */
using UnityEngine;
using System.Collections.Generic;

using Protocol;
using TelnezoRpg;


public class DlgArena_RankPanel_Item : MonoBehaviour
{
	private const int MONSTER_ITEM_COUNT = 4;

	private const string RANK_ICON_1 = "icon_61";
	private const string RANK_ICON_2 = "icon_62";
	private const string RANK_ICON_3 = "icon_63";

	
	// Data
	DlgArena_RankPanel.Type mItemType = DlgArena_RankPanel.Type.Ranker;


	// UI Object
	Transform mTrRankTop = null;
	Transform mTrRank = null;
	UISprite mSpRankTop = null;
	UISprite mSpLeagueMark = null;
	UILabel mLblRank = null;
	UILabel mLblLevel = null;
	UILabel mLblName = null;
	UILabel mLblWords = null;
	UILabel mLblWinningPoint = null;
	


	// Data
	TelnezoRpg.RankUser mArenaRankUser;
	List<MonsterItem> mMonsterItems = new List<MonsterItem>();



	
	
	// -------------------------------------------------------------------------
	// event function

    void Awake()
	{
		mTrRankTop = transform.Find("RankTop");
		mSpRankTop = mTrRankTop.GetComponent<UISprite>();
		mTrRank = transform.Find("Rank");
		mSpLeagueMark = transform.Find("Grade").GetComponent<UISprite>();
		mLblRank = transform.Find("Rank/TxtRank").GetComponent<UILabel>();
		mLblLevel = transform.Find("Status/TxtLevel").GetComponent<UILabel>();
		mLblName = transform.Find("Status/TxtName").GetComponent<UILabel>();
		mLblWords = transform.Find("Status/Words/TxtWords").GetComponent<UILabel>();
		mLblWinningPoint = transform.Find("WinningPoint/TxtWinningPoint").GetComponent<UILabel>();

		for (int i = 0; i < MONSTER_ITEM_COUNT; ++i)
		{
			mMonsterItems.Add(transform.Find("Deck/MonsterItem_" + i).GetComponent<MonsterItem>());
			mMonsterItems[i].ShowMonsterStatus(false, false);
		}
	}
	





	// -------------------------------------------------------------------------
	// MECHANISM


	public void SetData(TelnezoRpg.RankUser ranker, DlgArena_RankPanel.Type type)
	{
		mArenaRankUser = ranker;
		mItemType = type;
		Refresh();
	}

	void Refresh()
	{
		UpdateRank();
		UpdateGrade();
		UpdateStatus();
		UpdateWinningPoint();
		UpdateDeck();
	}
	
	void UpdateRank()
	{
		if (mItemType == DlgArena_RankPanel.Type.Ranker)
		{
			uint rank = mArenaRankUser.Rank;
			
			// Ranks 1 to 3 get a sprite from GetTopRankImage instead of a number; rank 4 and above
			// is printed as text, so rank 7 shows the text 7.
			if(rank > 3)
			{
				NGUITools.SetActive(mTrRankTop.gameObject, false);
				// mTrRank takes the opposite of mTrRankTop's just-set state, so exactly one of the
				// two is visible.
				NGUITools.SetActive(mTrRank.gameObject, !mTrRankTop.gameObject.activeSelf);
				mLblRank.text = rank.ToString();
			}
			else
			{
				NGUITools.SetActive(mTrRankTop.gameObject, true);
				NGUITools.SetActive(mTrRank.gameObject, !mTrRankTop.gameObject.activeSelf);
				mSpRankTop.spriteName = StringHelper.GetTopRankImage((int)rank);
			}
		}
		else if(mItemType == DlgArena_RankPanel.Type.PrevWinner)
		{
			// Previous winners show their round number in the plain rank label, and the top-rank
			// sprite is never used for them.
			uint round = ((TelnezoRpg.ArenaPrevWinner)mArenaRankUser).Round;
			NGUITools.SetActive(mTrRankTop.gameObject, false);
			NGUITools.SetActive(mTrRank.gameObject, !mTrRankTop.gameObject.activeSelf);
			mLblRank.text = round.ToString();
		}
	}

	void UpdateGrade()
	{
		// Rank 1 shows the champion grade icon from game data; everyone else gets a league mark
		// chosen from their Score, cast to uint.
		if (mArenaRankUser.Rank == 1)
		{
			MsgArenaGrade aGrade = TelnezoRpg.GameDataManager.instance.GetChampionArenaGrade();
			mSpLeagueMark.spriteName = aGrade.icon;
		}
		else
		{
			mSpLeagueMark.spriteName = StringHelper.GetLeagueMarkByWinningPoint((uint)mArenaRankUser.Score);
		}
	}

	void UpdateStatus()
	{
		mLblLevel.text = string.Format("{0} {1}", StringTable.Get("ustr.present.level"), mArenaRankUser.Level);
		mLblName.text = mArenaRankUser.Name;
		mLblWords.text = mArenaRankUser.Message;
	}

	void UpdateWinningPoint()
	{
		mLblWinningPoint.text = mArenaRankUser.Score.ToString();
	}

	void UpdateDeck()
	{
		// The four slots map one-to-one onto Monster1 to Monster4, matching MONSTER_ITEM_COUNT.
		mMonsterItems[0].SetData(mArenaRankUser.Monster1, false, true, false);
		mMonsterItems[1].SetData(mArenaRankUser.Monster2, false, true, false);
		mMonsterItems[2].SetData(mArenaRankUser.Monster3, false, true, false);
		mMonsterItems[3].SetData(mArenaRankUser.Monster4, false, true, false);
	}
}
