/*
 * Clan ranking entries for CVC. CVCRankClan adds win, draw and lose counts read from JSON on top
 * of RankClan's fields, and CVCPrevWinner adds the round it was recorded for.
 */
using UnityEngine;
namespace TelnezoRpg
{
    public class CVCRankClan : RankClan
    {
        public CVCRankClan()
        {

        }

        uint mWin = 0;
        uint mDraw = 0;
        uint mLose = 0;
        public uint Win
        {
            get { return mWin; }
            set { mWin = value; }
        }
        public uint Draw
        {
            get { return mDraw; }
            set { mDraw = value; }
        }
        public uint Lose
        {
            get { return mLose; }
            set { mLose = value; }
        }

        public override void SetData(JSONObject meta)
        {
            base.SetData(meta);
            // When present, origin_score replaces whatever Score base.SetData set. Absent fields
            // keep their previous values.
            if (meta.HasField("origin_score"))
            {
				Score = (uint)meta.GetField("origin_score").f;
			}
            if (meta.HasField("win"))
            {
                mWin =  (uint)meta.GetField("win").f;
            }
            if (meta.HasField("draw"))
            {
                mDraw = (uint)meta.GetField("draw").f;
            }
            if (meta.HasField("lose"))
            {
                mLose = (uint)meta.GetField("lose").f;
            }

        }

        

    }

    public class CVCPrevWinner : CVCRankClan
    {
        public CVCPrevWinner()
        {

        }


        uint mRound = 0;
        public uint Round
        {
            get { return mRound; }
        }

        /// <summary>
        /// An overload, not an override: it runs the JSON parsing of CVCRankClan.SetData and also
        /// stores the round passed by the caller.
        /// </summary>
        public void SetData(JSONObject meta, uint round)
        {
            base.SetData(meta);
            mRound = round;

            if (meta.HasField("origin_score"))
            {
                Score = (uint)meta.GetField("origin_score").f;
            }

        }
    }
}
