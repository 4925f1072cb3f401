/*
 * Booster kinds as protobuf enum values; because NO_BOOSTER is 1, an unset field (0) stays
 * distinct from an explicit no-booster choice.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"BoosterType")]
  public enum BoosterType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NO_BOOSTER", Value=1)]
    NO_BOOSTER = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"battle_result_monster_exp", Value=2)]
    battle_result_monster_exp = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"inc_appear_monster_by_rare_type", Value=3)]
    inc_appear_monster_by_rare_type = 3
  }
}
