/*
 * Lists the reward kinds as protobuf enum values, each sent on the wire as its integer, with the
 * ProtoEnum names matching the C# names. MsgBattleRewardInfo keeps the kind as a plain uint, so
 * this enum is the table for reading that number; for example, 7 means RUNE.
 */
namespace Protocol
{
  /// <summary>The kind of a battle's reward (MsgBattleRewardInfo.reward_type).</summary>
  [global::ProtoBuf.ProtoContract(Name=@"BattleRewardType")]
  public enum BattleRewardType
  {
    /// <summary>
    /// Numbering starts at 1, so default(BattleRewardType), which is 0, matches no named member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"GEM", Value=1)]
    GEM = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"GOLD", Value=2)]
    GOLD = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ENERGY", Value=3)]
    ENERGY = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"DRAGON_COIN", Value=4)]
    DRAGON_COIN = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_POINT", Value=5)]
    CLAN_POINT = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM", Value=6)]
    ITEM = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"RUNE", Value=7)]
    RUNE = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"RANDOM_DUEL_RUNE_BOX", Value=8)]
    RANDOM_DUEL_RUNE_BOX = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_STONE", Value=9)]
    SOUL_STONE = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"SKILL_BOOK", Value=10)]
    SKILL_BOOK = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"EVOLUTION_STONE", Value=11)]
    EVOLUTION_STONE = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"SPECIAL_EVOLUTION_STONE", Value=12)]
    SPECIAL_EVOLUTION_STONE = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"DARK_EVOLUTION_STONE", Value=13)]
    DARK_EVOLUTION_STONE = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"LIGHT_EVOLUTION_STONE", Value=14)]
    LIGHT_EVOLUTION_STONE = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"BORN_SKILL_STONE", Value=15)]
    BORN_SKILL_STONE = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIPMENT_PIECE", Value=16)]
    EQUIPMENT_PIECE = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIPMENT_BOX", Value=17)]
    EQUIPMENT_BOX = 17,
    /// <summary>
    /// Values run without gaps from 1 to 18. A new kind takes the next free number, and existing
    /// numbers must stay unchanged because stored and sent messages carry the numbers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIPMENT", Value=18)]
    EQUIPMENT = 18
  }
}
