/*
 * Shows recommended monster parties for the selected battle type in an infinite scrolling list,
 * with one tab per battle type. Awake maps the tab buttons to battle types, and Start selects the
 * default tab. Each tab click updates the shared selectedBattle, highlights the matching tab and
 * rebuilds the list from UserDataManager. A successful vote response updates the cached party,
 * stores the local vote time under a key built per party and user, and reloads the list.
 */
using UnityEngine;
using System.Collections.Generic;
using Clover;
using TelnezoRpg;
using Protocol;
using SSUnityGameLib;

public class DlgMonsterRecommend_PartyPanel : DlgMonsterRecommend_BasePanel 
{
	public BattleType mDefaultBattleType = BattleType.Story;

	private BattleType selectedBattle = BattleType.Story;

    private UIInfiniteTableView mDragPanel;

	public enum BattleType
	{
		Story = 0, 
		Dungeon = 1,
		Arena = 2,
	}

	public static string[] mBattleList =
	{
		"story",
		"dungeon",
		"arena",
	};

	public static string[] mTabNameList = 
	{
		"ustr.monster_recommend.tab.scenario",
		"ustr.monster_recommend.tab.dungeon",
		"ustr.monster_recommend.tab.arena",
	};

	private Dictionary<BattleType, Common_Button_Tab> mDicTab = new Dictionary<BattleType, Common_Button_Tab>();


	private List<MsgRecommendMonsterParty> party_list = new List<MsgRecommendMonsterParty>();

	public BattleType SetDefaultBattleType
	{
		set { mDefaultBattleType = value; }
	}

	protected override void Awake ()
	{
		base.Awake();
		mDragPanel = this.transform.Find("List/ScrollView")
			.GetComponent<UIInfiniteTableView>();

		// The child at index i becomes BattleType i and takes mTabNameList[i], so the button order
		// must match the enum, with at most three children.
		Transform tabBtns = this.transform.Find("Btns");
		if(tabBtns != null)
		{
			for(int i = 0; i < tabBtns.childCount; i++)
			{
				Transform btnBattleType = tabBtns.GetChild(i);
				this.SetBtnHandler(btnBattleType, "OnBtnBattleType");

				Common_Button_Tab tabItem = btnBattleType.GetComponent<Common_Button_Tab>();
				tabItem.SetStringTable(mTabNameList[i]);

				mDicTab[(BattleType)i] = tabItem; 
			}
		}
	}

	protected override void Start() 
	{
		base.Start();
		// Needs Awake to have registered a tab for mDefaultBattleType, or the dictionary lookup
		// throws.
		OnBtnBattleType(mDicTab[mDefaultBattleType].gameObject);
	}

	void SetTabSelected()
	{
		foreach(var pair in mDicTab)
		{
			pair.Value.SetActive(pair.Key == selectedBattle);
		}
	}

	void OnBtnBattleType(GameObject go)
	{
		// An unmatched name keeps the previous selection, but the list still refreshes.
		switch (go.name)
		{
		case "BtnScenario":
			selectedBattle = BattleType.Story;
			break;
		case "BtnDungeon":
			selectedBattle = BattleType.Dungeon;
			break;
		case "BtnArena":
			selectedBattle = BattleType.Arena;
			break;
		}
		
		Refresh();
	}

	public void Refresh()
	{
		SetTabSelected();
		ReloadItems();
	}

	public void ReloadItems()
	{
		party_list.Clear();
		// Looks up party IDs 1 to 10 only; if ID 3 is missing, the list holds nine entries.
		for (int itemID = 1; itemID <= 10; ++itemID) 
		{
			var party = UserDataManager.instance.GetRecommendMonsterParty((int)selectedBattle, itemID);
			 
			if (party == null)
				continue;
			
			// skip if any attack member is 0
			if(party.monster_uid.Contains(0u) == true)
				continue;
			
			
			party_list.Add(party);
		}

	    // The cell callback reads party_list when each cell is bound, so it must stay unchanged
	    // until the next reload.
	    mDragPanel.Init(party_list.Count, (UIInfiniteTableCellItem item, int index) =>
		{
	        DlgMonsterRecommend_PartyItem tamerItem = item.Target.GetComponent<DlgMonsterRecommend_PartyItem>();
	        if (tamerItem != null)
	        {
	            tamerItem.SetItem(party_list[index]);
	        }
	        else
			{
				CloverLog.Log("item.Target.GetComponent<DlgMonsterRecommend_PartyItem is Null");
	        }
	    }, null);

		mDragPanel.ResetPosition();
	}


    #region OnPacket

    # region rsp_vote_monster_party

    public static string get_vote_party_key(string party_id)
    {
		// Guest accounts are keyed by device UUID and other logins by SNS user ID, so party 5 with
		// ID abc gives monster_talk_message_id_5_platform_user_id_abc.
		string uuid = Utils.getUUID();
		string platformId = uuid;

		if (SNSManager.TryLoginType != Protocol.AccountPlatformType.GuestAccount)
		{
			platformId = SNSManager.instance.UserId;
		}
			
		string key = string.Format("monster_talk_message_id_{0}_platform_user_id_{1}", party_id, platformId);
		CloverLog.Log("key : " + key);
		return key;
	}

	private void SetVoteTime(string party_id)
	{
		string key = get_vote_party_key(party_id);
		// The time is stored as a local-culture string, so any reader must parse it in that same
		// format.
		string time = System.DateTime.Now.ToString();
		SSUnityGameProperty.Instance.SetString(key, time, true);
	}



    public void OnPacketRspVoteRecommendMonsterPartyFriendBonus(HttpResponseCode httpCode, Result resCode, RspVoteRecommendMonsterParty rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // The cache is updated before the reload, so the rebuilt list shows the voted party's
            // new data.
            UserDataManager.instance.UpdateRecommendMonsterParty(rsp.recommend_monster_party);
            SetVoteTime(rsp.recommend_monster_party.id.ToString());
            ReloadItems();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    #endregion rsp_vote_monster_party

    #endregion OnPacket

}
