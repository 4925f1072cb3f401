/*
 * Clan ranking entries for Titan. TitanRankClan reads the boss level and the join and max phase
 * counts from JSON after RankClan's own parsing, and TitanPrevWinner also keeps a round supplied
 * by the caller.
 */
using UnityEngine;
namespace TelnezoRpg
{
    public class TitanRankClan : RankClan
    {
        public TitanRankClan()
        {

        }
        uint mLevel = 0;
        public uint Level
        {
            get { return mLevel; }
        }
        public uint BattleCount
        {
            get { return mBattleCount; }
            set { mBattleCount = value; }
        }
        public uint MaxBattleCount
        {
            get { return mMaxBattleCount; }
            set { mMaxBattleCount = value; }
        }
        uint mBattleCount = 0;
        uint mMaxBattleCount = 0;
        public override void SetData(JSONObject meta)
        {
            base.SetData(meta);


            // Reset first, so an entry missing join_phase_count shows 0. Level and max count
            // instead keep their previous values when absent.
            mBattleCount = 0;
            if (meta.HasField("boss_level")){
                mLevel = (uint)meta.GetField("boss_level").f;
            }
            if (meta.HasField("join_phase_count"))
            {
                mBattleCount =(uint)meta.GetField("join_phase_count").f;
            }
            if (meta.HasField("max_phase_count"))
            {
                mMaxBattleCount = (uint)meta.GetField("max_phase_count").f;
            }
        }
        
        

    }

    public class TitanPrevWinner : TitanRankClan
    {
        public TitanPrevWinner()
        {

        }


        uint mRound = 0;
        public uint Round
        {
            get { return mRound; }
        }

        /// <summary>
        /// Overload that takes the round alongside the JSON; parsing is the same as SetData(meta).
        /// </summary>
        public void SetData(JSONObject meta, uint round)
        {
            base.SetData(meta);
            mRound = round;
           
        }
    }

}
