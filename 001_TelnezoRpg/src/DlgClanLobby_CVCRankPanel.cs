/*
 * Shows the clan-versus-clan ranking tab in one of two modes, the live ranking or the previous
 * winners, along with the player's own clan rank. Refresh redraws the mode buttons and asks
 * RankManager for the own rank and for the current mode's list. Each callback stores its result in
 * a field, and the list callback then rebuilds the table. The mode buttons set mPanelType and call
 * Refresh, so the list is requested again on every switch.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;

public class DlgClanLobby_CVCRankPanel : DlgClanLobby_BasePanel
{
    public enum Type
    {
        Realtime,
        PrevWinner,
    }

    /// <summary>
    /// Starts in realtime mode. UpdateButtons, UpdatePanel and UpdateList all branch on this field.
    /// </summary>
    private Type mPanelType = Type.Realtime;

    //// Control
    // Buttons
    private UISprite mSpRealtimeSelect;
    private UISprite mSpPrevWinner;

    // Ranking
    private UILabel mLblRefreshDesc;
    private UILabel mLblRanking;
    private Transform mRanking;

    // List
    private UIInfiniteTableView mITVList;

    //// Data
    private List<RankClan> mMyRank = null;
    private List<RankClan> mCurrRankers = null;
    private List<RankClan> mPrevWinners = null;

    #region System
    protected override void Awake()
    {
        base.Awake();
        var traParent = transform;
        // Paths are looked up under this panel's transform, so if a child is renamed in the
        // prefab, Find returns null and the chained GetComponent call throws.
        mSpRealtimeSelect = traParent.Find("BtnRealtime/Select").GetComponent<UISprite>();
        mSpPrevWinner = traParent.Find("BtnPrevWinner/Select").GetComponent<UISprite>();
        mLblRefreshDesc = traParent.Find("List/TxtRefreshDesc").GetComponent<UILabel>();
        mRanking = traParent.Find("Ranking");
        mLblRanking = mRanking.Find("Label").GetComponent<UILabel>();

        mITVList = traParent.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();

        this.SetBtnHandler("BtnReward", "OnBtnReward");
        this.SetBtnHandler("BtnRealtime", "OnBtnRealtime");
        this.SetBtnHandler("BtnPrevWinner", "OnBtnPrevWinner");
    }

    /// <summary>
    /// The order is buttons, own rank, then list. The last two only start requests, and their
    /// widgets change when the callbacks run.
    /// </summary>
    public override void Refresh()
    {
        UpdateButtons();
        UpdateRanking();
        UpdatePanel();
    }
    #endregion

    #region Refresh
    private void UpdateButtons()
    {
        NGUITools.SetActive(mSpRealtimeSelect.gameObject, mPanelType == Type.Realtime);
        NGUITools.SetActive(mSpPrevWinner.gameObject, mPanelType == Type.PrevWinner);
    }

    private void UpdatePanel()
    {
        if (mPanelType == Type.Realtime)
        {
            GetCVCRealtimeRankers();
        }
        else if (mPanelType == Type.PrevWinner)
        {
            GetCVCPrevWinners();
        }
    }

    private void UpdateRanking()
    {
        if (UserDataManager.instance.Clan != null)
        {
            NGUITools.SetActive(mRanking.gameObject, true);
            // On failure mMyRank keeps its previous value, so the label shows the last known rank,
            // or 0 if none was ever received. Only the first entry is read.
            MonoBehaviourSingleton<RankManager>.instance.ReqCVCMyClanRank((bool succ, List<RankClan> rankers) =>
            {
                uint ranking = 0u;
                if (succ)
                {
                    mMyRank = rankers;
                }

                if (mMyRank != null && mMyRank.Count > 0)
                {
                    ranking = mMyRank[0].Rank;
                }

                mLblRanking.text = Utils.ToCurrency(ranking);
            });
        }
        else
        {
            // With no clan, the own-rank block is hidden and no request is sent.
            NGUITools.SetActive(mRanking.gameObject, false);
        }
    }
    #endregion

    #region Data
    private void GetCVCRealtimeRankers()
    {
        // UpdateList runs whether or not the request succeeded, so a failure still redraws from
        // the previously stored rankers.
        MonoBehaviourSingleton<RankManager>.instance.ReqCVCRank((bool succ, List<RankClan> rankers) =>
        {
            if (succ)
            {
                mCurrRankers = rankers;
            }
            UpdateList();
        });
    }
    
    private void GetCVCPrevWinners()
    {
        MonoBehaviourSingleton<RankManager>.instance.ReqCVCPrevWinners((bool succ, List<RankClan> rankers) =>
        {
            if (succ)
            {
                mPrevWinners = rankers;
            }
            UpdateList();
        });
    }

    #region Button Click
    private void OnBtnReward()
    {
        var dlg = Dialog.Create<DlgClan_RewardInfo>();
        // Reward grades and tiers are passed to the dialog through its pre-refresh hook, tagged
        // with the clan-versus-clan battle type.
        dlg.SetOnDialogPreRefresh = () =>
        {
            dlg.SetData(GameDataManager.instance.ClanRewardGrades, GameDataManager.instance.ClanRewardTiers, Protocol.ClanBattleType.ClanVs);
        };
    }
    #endregion

    private void OnBtnRealtime()
    {
        mPanelType = Type.Realtime;
        Refresh();
    }

    private void OnBtnPrevWinner()
    {
        mPanelType = Type.PrevWinner;
        Refresh();
    }
    #endregion

    #region UI
    private void ShowDescPanel(bool bShow)
    {
        // Toggles only when the state differs, so repeated calls with the same value do nothing.
        if (NGUITools.GetActive(mLblRefreshDesc.gameObject) != bShow)
        {
            NGUITools.SetActive(mLblRefreshDesc.gameObject, bShow);
        }
    }

    private void UpdateList()
    {
        List<RankClan> rankers = null;
        switch (mPanelType)
        {
            case Type.Realtime:     rankers = mCurrRankers; break;
            case Type.PrevWinner:   rankers = mPrevWinners; break;
        }

        // A null list (never loaded) and an empty list are treated alike: the description label
        // replaces the table.
        if (rankers == null || rankers.Count <= 0)
        {
            ShowDescPanel(true);
            NGUITools.SetActive(mITVList.gameObject, false);
            return;
        }

        int rankerCount = rankers.Count;

        // The table view calls this for each row index. The lambda reads the local rankers
        // reference chosen above.
        mITVList.Init(rankerCount, (item, index) =>
        {
            var itemObj = item.Target;
            var clear_item = itemObj.GetComponent<DlgClanLobby_CVCRankPanel_Item>();

            clear_item.SetData(rankers[index], mPanelType);
        });

        // The scroll position is reset after every rebuild, before the table is shown and the
        // description hidden.
        mITVList.ResetPosition();
        ShowDescPanel(false);
        NGUITools.SetActive(mITVList.gameObject, true);
    }
    #endregion
}
