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

        public virtual void SetData(JSONObject meta)
        {
            Rank = meta.HasField("rank") ? (uint)meta.GetField("rank").f : 0;
            Score = meta.HasField("score") ? (long)meta.GetField("score").f : 0;
            Name = meta.HasField("name") ? meta.GetField("name").str : string.Empty;
            ProfileIcon = meta.HasField("profile_icon") ? meta.GetField("profile_icon").str : string.Empty;
        }
    }
}
