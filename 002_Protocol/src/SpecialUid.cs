namespace Protocol
{
  /// <summary>
  /// Uids that stand for a currency rather than an item or a monster, where a gift or a reward
  /// names its content by uid (the numbers the gift panels' toasts read).
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SpecialUid")]
  public enum SpecialUid
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Gem", Value=100004)]
    Gem = 100004,
    [global::ProtoBuf.ProtoEnum(Name=@"Gold", Value=100001)]
    Gold = 100001,
    [global::ProtoBuf.ProtoEnum(Name=@"Energy", Value=100007)]
    Energy = 100007,
    [global::ProtoBuf.ProtoEnum(Name=@"Clan_Reward_Gem", Value=100013)]
    Clan_Reward_Gem = 100013,
    [global::ProtoBuf.ProtoEnum(Name=@"Clan_Reward_Free_Gem", Value=100014)]
    Clan_Reward_Free_Gem = 100014,
    [global::ProtoBuf.ProtoEnum(Name=@"STARCHIP", Value=100015)]
    STARCHIP = 100015,
    /// <summary>The Gem uid under the name the result buttons use.</summary>
    GEM = Gem,
    /// <summary>The Gold uid under the name the equip detail's sell box uses.</summary>
    SU_Gold = Gold
  }
}
