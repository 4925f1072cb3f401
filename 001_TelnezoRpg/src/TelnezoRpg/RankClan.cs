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
        public uint Rank { get; set; }
        public string Name { get; set; }
        /// <summary>The sprite of the clan's emblem (the row's emblem_id).</summary>
        public string EmblemIcon { get; set; }

        public virtual void SetData(JSONObject meta)
        {
            if (meta.HasField("score"))
            {
                Score = (uint)meta.GetField("score").f;
            }
            Rank = meta.HasField("rank") ? (uint)meta.GetField("rank").f : 0;
            Name = meta.HasField("name") ? meta.GetField("name").str : string.Empty;
            Protocol.MsgClanEmblemData emblem = meta.HasField("emblem_id") ? GameDataManager.instance.GetClanEmblem((uint)meta.GetField("emblem_id").f) : null;
            EmblemIcon = emblem != null ? emblem.icon : string.Empty;
        }
    }
}
