/*
 * Names the kinds of battle as protobuf enum values numbered 1 to 15, each written on the wire as
 * its integer.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"BattleType")]
  public enum BattleType
  {
    /// <summary>
    /// Numbering starts at 1, so a zero, the default of any BattleType field, has no name and
    /// prints as the number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Story", Value=1)]
    Story = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Dungeon", Value=2)]
    Dungeon = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"AncientDungeon", Value=3)]
    AncientDungeon = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"DragonDungeon", Value=4)]
    DragonDungeon = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"FriendDungeon", Value=5)]
    FriendDungeon = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"Arena", Value=6)]
    Arena = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"Clan", Value=7)]
    Clan = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"Clan_Battle", Value=8)]
    Clan_Battle = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"CVC", Value=9)]
    CVC = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"Lupin_Battle", Value=10)]
    Lupin_Battle = 10,
    /// <summary>
    /// The later entries use other naming styles. The binary wire form carries only the numbers, so
    /// changing a Value breaks old messages while the member name does not travel.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_TYPE_NORMAL", Value=11)]
    BATTLE_TYPE_NORMAL = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"BT_STAGE", Value=12)]
    BT_STAGE = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"SPIRIT_FOREST", Value=13)]
    SPIRIT_FOREST = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"FACUALTYROUTE", Value=14)]
    FACUALTYROUTE = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"FACUALTYROUTE_BOSS", Value=15)]
    FACUALTYROUTE_BOSS = 15
  }
}
