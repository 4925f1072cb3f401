/*
 * Rune UI actions as protobuf enum values; most names after the first four are aliases that reuse
 * those numbers.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterRuneUIAction")]
  public enum MonsterRuneUIAction
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Upgrade", Value=1)]
    Upgrade = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Keep", Value=2)]
    Keep = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"UnEquip", Value=3)]
    UnEquip = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Sell", Value=4)]
    Sell = 4,
    /// <summary>
    /// ACTION_SELL and MRUA_SELL_DIALOG equal Sell (4), ACTION_UPGRADE equals Upgrade (1), and
    /// ACTION_UNEQUIP and MRUA_UNEQUIP_DIALOG equal UnEquip (3). Only ACTION_EQUIP adds a new
    /// number, 7, which leaves 5 and 6 unnamed.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ACTION_SELL", Value=4)]
    ACTION_SELL = Sell,
    [global::ProtoBuf.ProtoEnum(Name=@"ACTION_UPGRADE", Value=1)]
    ACTION_UPGRADE = Upgrade,
    [global::ProtoBuf.ProtoEnum(Name=@"ACTION_EQUIP", Value=7)]
    ACTION_EQUIP = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"ACTION_UNEQUIP", Value=3)]
    ACTION_UNEQUIP = UnEquip,
    [global::ProtoBuf.ProtoEnum(Name=@"MRUA_SELL_DIALOG", Value=4)]
    MRUA_SELL_DIALOG = Sell,
    [global::ProtoBuf.ProtoEnum(Name=@"MRUA_UNEQUIP_DIALOG", Value=3)]
    MRUA_UNEQUIP_DIALOG = UnEquip,
  }
}
