/*
 * Arena ranking panel with two tabs, one for the current rankers and one for the previous winners.
 * A tab button sets mPanelType and calls Refresh, which moves the selection marker and requests
 * that tab's list from RankManager. The response callback caches the list on success and then
 * calls UpdateList. UpdateList fills the infinite table, or, when the list is missing or empty,
 * hides the table and shows the refresh description instead.
 */
using UnityEngine;
using System.Collections.Generic;

using TelnezoRpg;


public class DlgArena_RankPanel : DlgArena_BasePanel
{
	public enum Type
	{
		Ranker,
		PrevWinner
	};


	// Data
	Type mPanelType = Type.Ranker;
	
	// UI Object
	UIButton mBtnRank = null;
	UIButton mBtnHistory = null;

	/// <summary>
	/// Selection markers; exactly one of them is active, matching mPanelType.
	/// </summary>
	UISprite mSpRankSelect = null;
	UISprite mSpHistorySelect = null;

	UILabel mLblRefreshDesc = null;
	UIInfiniteTableView mITVList = null;

	/// <summary>
	/// The last list received for each tab. A failed request keeps the previous list, and null
	/// means no list has arrived yet.
	/// </summary>
	List<RankUser> mRankers = null;
	List<RankUser> mPrevWinners = null;



	


    // -------------------------------------------------------------------------
    // event function

    void Awake()
	{
		mBtnRank = transform.Find("BtnRank").GetComponent<UIButton>();
		mBtnHistory = transform.Find("BtnHistory").GetComponent<UIButton>();

		mSpRankSelect = transform.Find("BtnRank/Select").GetComponent<UISprite>();
		mSpHistorySelect = transform.Find("BtnHistory/Select").GetComponent<UISprite>();
		mLblRefreshDesc = transform.Find("List/TxtRefreshDesc").GetComponent<UILabel>();

		mITVList = transform.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();


		ShowDescPanel(false);

		
		// Handlers are bound by method name, so renaming OnBtnRank or OnBtnHistory also requires
		// changing these strings.
		this.SetBtnHandler("BtnRank", "OnBtnRank");
		this.SetBtnHandler("BtnHistory", "OnBtnHistory");
	}

	


    // -------------------------------------------------------------------------
    // MECHANISM

	public override void Refresh()
	{
		UpdateButtons();
		UpdatePanel();
	}

	void UpdateButtons()
	{
		NGUITools.SetActive(mSpRankSelect.gameObject, (mPanelType == Type.Ranker));
		NGUITools.SetActive(mSpHistorySelect.gameObject, (mPanelType == Type.PrevWinner));
	}

	void UpdatePanel()
	{
		if(mPanelType == Type.Ranker)
		{
			GetArenaRankers();
		}
		else if(mPanelType == Type.PrevWinner)
		{
			GetArenaPrevWinners();
		}
	}

	void UpdateList()
	{
		// mPanelType is read when the response arrives, so if the tab changed in the meantime, the
		// cached list of the currently selected tab is shown.
		List<RankUser> arsr = null;

		if (mPanelType == Type.Ranker)
			arsr = mRankers;
		else if (mPanelType == Type.PrevWinner)
			arsr = mPrevWinners;

		if (arsr == null || arsr.Count < 1)
		{
			ShowDescPanel(true);
			NGUITools.SetActive(mITVList.gameObject, false);
			return;
		}

		int itemCount = arsr.Count;
		// The table receives only the count; the callback fills each row from arsr by index as
		// rows are bound.
		mITVList.Init(itemCount, (item, index) =>
		{
			                    GameObject itemObj = item.Target;
			                    DlgArena_RankPanel_Item recentBattle = itemObj.GetComponent<DlgArena_RankPanel_Item>();
			                                   recentBattle.SetData(arsr[index], mPanelType);
		}, null);

		mITVList.ResetPosition();
		ShowDescPanel(false);
		NGUITools.SetActive(mITVList.gameObject, true);
	}

	void ShowDescPanel(bool b)
	{
		NGUITools.SetActive(mLblRefreshDesc.gameObject, b);
	}

	void GetArenaRankers()
	{
		RankManager.instance.ReqArenaRank(
		(bool succ, List<RankUser> rankers) =>
		{
			// On failure mRankers is left unchanged, and UpdateList still runs, so the panel shows
			// whatever is already cached.
			if (succ)
			{
				mRankers = rankers;
			}

			UpdateList();
		}
		);
	}

	void GetArenaPrevWinners()
	{
		RankManager.instance.ReqArenaPrevWinners(
		(bool succ, List<RankUser> rankers) =>
		{
			if (succ)
			{
				mPrevWinners = rankers;
			}
			
			UpdateList();
		}
		);
	}



	
	
	// -------------------------------------------------------------------------
	// event handler
	
	void OnBtnRank()
	{
		mPanelType = Type.Ranker;
		Refresh();
	}
	
	void OnBtnHistory()
	{
		mPanelType = Type.PrevWinner;
		Refresh();
	}
}
