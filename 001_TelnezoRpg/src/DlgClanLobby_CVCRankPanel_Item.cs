/*
 * Fills one row of the clan-versus-clan ranking table from a RankClan entry. The panel calls
 * SetData with the entry and the current mode, which stores both and redraws rank, emblem and clan
 * details. The mode decides whether the row shows a rank icon or a won order, and whether the win,
 * draw and lose counts appear.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgClanLobby_CVCRankPanel_Item : MonoBehaviour
{
    private UISprite mSpRank;
    private UISprite mSpClanEmblem;

    private UILabel mLblRank;
    private UILabel mLblWonOrder;
    private UILabel mLblClanName;

    private UILabel mLblWin;
    private UILabel mLblDraw;
    private UILabel mLblLose;
    private UILabel mLblScore;

    private Transform mTrBattleInfo;

    /// <summary>
    /// Set only by SetData. Every update method does nothing while it is null.
    /// </summary>
    private RankClan mClanRank = null;

    private DlgClanLobby_CVCRankPanel.Type mItemType;

    #region System
    void Awake()
    {
        var mTraParent = transform;

        if (mTraParent != null)
        {
            mSpRank = mTraParent.Find("RankIcon").GetComponent<UISprite>();
            mSpClanEmblem = mTraParent.Find("ClanEmblem").GetComponent<UISprite>();

            mLblRank = mTraParent.Find("RankIcon/Txt").GetComponent<UILabel>();
            mLblWonOrder = mTraParent.Find("WonOrder").GetComponent<UILabel>();
            mLblClanName = mTraParent.Find("ClanName/Name").GetComponent<UILabel>();

            mLblWin = mTraParent.Find("BattleInfo/Win").GetComponent<UILabel>();
            mLblDraw = mTraParent.Find("BattleInfo/Draw").GetComponent<UILabel>();
            mLblLose = mTraParent.Find("BattleInfo/Lose").GetComponent<UILabel>();
            mLblScore = mTraParent.Find("Score/Txt").GetComponent<UILabel>();

            mTrBattleInfo = mTraParent.Find("BattleInfo");
        }
    }

    public void SetData(RankClan ranker, DlgClanLobby_CVCRankPanel.Type type)
    {
        mClanRank = ranker;
        mItemType = type;

        Refresh();
    }

    private void Refresh()
    {
        UpdateRank();
        UpdateEmblem();
        UpdateClan();
    }
    #endregion

    #region Update
    private void UpdateRank()
    {
        if (mClanRank != null)
        {
            // Realtime rows show the rank icon and hide the won-order label. Previous-winner rows
            // do the opposite.
            if (mItemType == DlgClanLobby_CVCRankPanel.Type.Realtime)
            {
                NGUITools.SetActive(mSpRank.gameObject, true);
                NGUITools.SetActive(mLblWonOrder.gameObject, false);

                uint clan_rank = mClanRank.Rank;

                // Ranks 1 to 3, and 0, use their own top-rank image with no number. Ranks above 3
                // show generic image 0 with the rank as text. For example, rank 7 gives image 0
                // and label "7", while rank 2 gives image 2 and no label.
                if (clan_rank > 3u)
                {
                    NGUITools.SetActive(mLblRank.gameObject, true);
                    mSpRank.spriteName = StringHelper.GetTopRankImage(0);
                    mLblRank.text = clan_rank.ToString();
                }
                else
                {
                    NGUITools.SetActive(mLblRank.gameObject, false);
                    mSpRank.spriteName = StringHelper.GetTopRankImage((int)clan_rank);
                }
            }
            else if (mItemType == DlgClanLobby_CVCRankPanel.Type.PrevWinner)
            {
                // Only entries that are CVCPrevWinner get a won order. Other entries leave the
                // row's rank widgets as they were.
                var prevWinner = mClanRank as CVCPrevWinner;
                if (prevWinner != null)
                {
                    var clanVsIgnoreValue = GameDataManager.GetSetting("clan.vs.season.idx.ignore");
                    // A missing setting means no offset. For example, Round 12 with the setting at
                    // 2 shows "10".
                    int ignoreValue = clanVsIgnoreValue != null ? clanVsIgnoreValue.v_int : 0;

                    NGUITools.SetActive(mLblWonOrder.gameObject, true);
                    NGUITools.SetActive(mSpRank.gameObject, false);
                    mLblWonOrder.text = (prevWinner.Round - ignoreValue).ToString();
                }
            }
        }
    }

    private void UpdateEmblem()
    {
        if (mClanRank != null)
        {
            mSpClanEmblem.spriteName = mClanRank.EmblemIcon;
        }
    }

    private void UpdateClan()
    {
        if (mClanRank != null)
        {
            // An empty name leaves the label's previous text unchanged.
            if (mLblClanName != null && !string.IsNullOrEmpty(mClanRank.Name))
            {
                mLblClanName.text = mClanRank.Name;
            }

            CVCRankClan cvcRankClan = mClanRank as CVCRankClan;

            if (mTrBattleInfo != null)
            {
                // The score is shown in both modes. Win, draw and lose appear only in realtime
                // mode, where the battle-info block is enabled.
                mLblScore.text = cvcRankClan.Score.ToString();

                if (mItemType == DlgClanLobby_CVCRankPanel.Type.Realtime)
                {
                    NGUITools.SetActive(mTrBattleInfo.gameObject, true);
                    mLblWin.text = cvcRankClan.Win.ToString();
                    mLblDraw.text = cvcRankClan.Draw.ToString();
                    mLblLose.text = cvcRankClan.Lose.ToString();
                }
                else
                {
                    NGUITools.SetActive(mTrBattleInfo.gameObject, false);
                }
            }
        }
    }
    #endregion
}
