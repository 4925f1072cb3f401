/*
 * Reads one row of the rank server's JSON into a RankUser. SetData takes each scalar field, using
 * 0 or an empty string when the key is absent. DeckMonster turns each of the first four "monsters"
 * entries into a deck place. ArenaPrevWinner reads the same fields and then the round, so an
 * override of SetData calls the base first.
 */
namespace TelnezoRpg
{
    /// <summary>
    /// One user's entry in a user ranking, read from the rank server's JSON row.
    /// </summary>
    public class RankUser
    {
        public uint Rank { get; set; }
        public long Score { get; set; }
        public string Name { get; set; }
        public string ProfileIcon { get; set; }
        public uint Level { get; set; }
        public string Message { get; set; }
        /// <summary>The ranker's deck, first to fourth place (null for an empty place).</summary>
        public Protocol.MsgUserMonster Monster1 { get; set; }
        public Protocol.MsgUserMonster Monster2 { get; set; }
        public Protocol.MsgUserMonster Monster3 { get; set; }
        public Protocol.MsgUserMonster Monster4 { get; set; }

        public virtual void SetData(JSONObject meta)
        {
            // JSON numbers come through the float field f and are cast down, so a rank sent as 3
            // is read as 3.0 and stored as 3u.
            Rank = meta.HasField("rank") ? (uint)meta.GetField("rank").f : 0;
            Score = meta.HasField("score") ? (long)meta.GetField("score").f : 0;
            Name = meta.HasField("name") ? meta.GetField("name").str : string.Empty;
            ProfileIcon = meta.HasField("profile_icon") ? meta.GetField("profile_icon").str : string.Empty;
            Level = meta.HasField("lev") ? (uint)meta.GetField("lev").f : 0;
            Message = meta.HasField("message") ? meta.GetField("message").str : string.Empty;
            Monster1 = DeckMonster(meta, 0);
            Monster2 = DeckMonster(meta, 1);
            Monster3 = DeckMonster(meta, 2);
            Monster4 = DeckMonster(meta, 3);
        }

        private static Protocol.MsgUserMonster DeckMonster(JSONObject meta, int index)
        {
            // A missing "monsters" array, or one shorter than the place asked for, gives null;
            // with two entries, indexes 2 and 3 are null.
            if (!meta.HasField("monsters") || meta.GetField("monsters").list.Count <= index)
            {
                return null;
            }
            JSONObject m = meta.GetField("monsters").list[index];
            uint uid = m.HasField("monster_uid") ? (uint)m.GetField("monster_uid").f : 0;
            // A monster_uid that is 0 or absent also marks an empty place, so the result is null
            // rather than a monster with uid 0.
            return uid == 0 ? null : new Protocol.MsgUserMonster { monster_uid = uid, lev = m.HasField("lev") ? (uint)m.GetField("lev").f : 0 };
        }
    }

    /// <summary>A past arena season's winner, with the season's round.</summary>
    public class ArenaPrevWinner : RankUser
    {
        public uint Round { get; set; }

        public override void SetData(JSONObject meta)
        {
            base.SetData(meta);
            // Round is read after the base fields and is 0 when the row has no "round".
            Round = meta.HasField("round") ? (uint)meta.GetField("round").f : 0;
        }
    }
}
