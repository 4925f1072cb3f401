using UnityEngine;

namespace TelnezoRpg
{
    /// <summary>
    /// One clan's entry in a clan ranking, read from the rank server's JSON row; the mode's ranking
    /// entries (CVCRankClan, TitanRankClan) add their own fields on top.
    /// </summary>
    public class RankClan
    {
        public uint Score { get; set; }

        public virtual void SetData(JSONObject meta)
        {
            if (meta.HasField("score"))
            {
                Score = (uint)meta.GetField("score").f;
            }
        }
    }
}
