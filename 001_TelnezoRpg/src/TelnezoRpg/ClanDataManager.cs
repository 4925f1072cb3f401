/*
 * Caches clan data received from the server in a lazily created singleton: the join applicants,
 * the last-season champions keyed by stage uid, the recommended clans and the clan versus clan
 * candidates. Each Set method replaces its cache, and CheckAndUpdateLastClanChamps asks Client to
 * request the champions. Clear resets the applicant list, the champions and the recommended clans,
 * but it leaves the candidate list alone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

namespace TelnezoRpg
{

    public class ClanDataManager
    {
        private static ClanDataManager mInstance;

        private List<MsgUserProfileData> mApplyUserList = new List<MsgUserProfileData>();
        private Dictionary<uint, MsgClanLastSeasonChampion> mStageUidToLastChampsMap =
            new Dictionary<uint, MsgClanLastSeasonChampion>();
        /// <summary>
        /// This stays null until assigned and is set back to null by ClearRecommendClanListData, so
        /// readers must handle null.
        /// </summary>
        private List<MsgClanListData> mRecommendClanListData = null;
        private List<MsgCVCCandidateMember> mCVCCandidateMembers = new List<MsgCVCCandidateMember>();

        public ClanDataManager()
        {
        }

        public static ClanDataManager instance
        {
            get
            {
                // The instance is created on first access and then shared by every caller.
                if (mInstance == null)
                {
                    mInstance = new ClanDataManager();
                }
                return mInstance;
            }
        }

        /// <summary>The clan's members who may be picked for the clan versus clan battle, as the server last listed them.</summary>
        public List<MsgCVCCandidateMember> CVCCandidateMembers
        {
            get { return mCVCCandidateMembers; }
        }

        public List<MsgUserProfileData> ApplyUserList
        {
            get { return mApplyUserList; }
        }

        public Dictionary<uint, MsgClanLastSeasonChampion> StageUidToLastChampsMap
        {
            get { return mStageUidToLastChampsMap; }
        }

        public List<MsgClanListData> RecommendClanListData
        {
            get { return mRecommendClanListData; }
            set { mRecommendClanListData = value; }
        }

        /// <summary>
        /// リストを更新
        /// </summary>
        public void SetApplyUserList(List<MsgUserProfileData> list)
        {
            // The old list object is emptied first, so any caller still holding the earlier
            // ApplyUserList sees it become empty. If list is null the cache stays empty.
            mApplyUserList.Clear();
            if (list != null)
            {
                // The caller's list is adopted and reversed in place, so the caller's own list is
                // reordered too, for example [A,B,C] becomes [C,B,A].
                mApplyUserList = list;
                mApplyUserList.Reverse();
            }
        }

        public void SetLastSeasonClanChampion(List<MsgClanLastSeasonChampion> champions)
        {
            mStageUidToLastChampsMap.Clear();

            // champions must not be null, and Add throws if two entries share a stage_uid.
            for (int i = 0; i < champions.Count; i++)
            {
                mStageUidToLastChampsMap.Add(champions[i].stage_uid, champions[i]);
            }
        }

        /// <summary>
        /// クランバトルのlast season championsを取得します。
        /// </summary>
        /// <param name="nextSeason">次のシーズン </param>
        /// <param name="nextCbss">次のシーズンの状態</param>
        public void CheckAndUpdateLastClanChamps(Protocol.MsgClanSeasonHistory nextSeason, Protocol.ClanBattleSeasonState nextCbss)
        {
            MsgClanSeasonHistory myClanCS = UserDataManager.instance.CurrentClanSeasonHistory;
            // A request is made when there is no current season history at all. It is also made
            // when the next state is not StartNewSeason, a next season is given, and its index
            // differs from the current one. For example, current index 5 and next index 6 trigger
            // a request unless the state is StartNewSeason.
            if (myClanCS == null
                || (nextCbss != ClanBattleSeasonState.ClanBattleSeasonState_StartNewSeason
                && nextSeason != null && nextSeason.clan_battle_season_idx != myClanCS.clan_battle_season_idx))
            {
                Client.instance.RequestGetLastSeasonClanChampion();
            }
        }

        /// <summary>
        /// クランのデータをデフォルトに戻します。
        /// </summary>
        public void Clear()
        {
            mApplyUserList.Clear();
            mStageUidToLastChampsMap.Clear();
            // mCVCCandidateMembers is not reset here.
            ClearRecommendClanListData();
        }

        /// <summary>
        /// クランボスサブステージのモンスターのHPを取得
        /// </summary>
        /// <returns></returns>
        public double GetClanBossHPBySubStage(MsgClanSubStage subStage)
        {
            var data = GameDataManager.instance.GetClanBossUserMonsterByClanSubStage(subStage);
            // When no monster is found this returns 0, because the float 0.0f widens to double.
            return null == data ? 0.0f : data.GetProperty<double>(Protocol.SkillParameter.hp);
        }

        /// <summary>
        /// 推薦クランリストのデータをクリアする
        /// </summary>
        public void ClearRecommendClanListData()
        {
            mRecommendClanListData = null;
        }
    }
}
