/*
 * Describes one running server event as a protobuf-net message: its type from the nested enum, a
 * float value, an end time and a stage uid. In the nested enum each wire value maps to one
 * declared name, and three further names reuse existing numbers. end_date is a plain property over
 * end_time and takes no part in encoding.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRunningServerEvent")]
  public partial class MsgRunningServerEvent : global::ProtoBuf.IExtensible
  {
    public MsgRunningServerEvent() {}

    /// <summary>
    /// Only the ten members that carry ProtoEnum attributes have wire mappings of their own. The
    /// alias names share those numbers and add no new wire values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ServerEventType")]
    public enum ServerEventType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"EnhanceRune", Value=1)]
      EnhanceRune = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"UnEquipRune", Value=2)]
      UnEquipRune = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"SET_EQUIP_UPGRADE_PRICE", Value=3)]
      SET_EQUIP_UPGRADE_PRICE = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"SET_EQUIP_UNEQUIP_PRICE", Value=4)]
      SET_EQUIP_UNEQUIP_PRICE = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_SALE_OF_STARSTONE", Value=5)]
      DOUBLE_SALE_OF_STARSTONE = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"MON_ELEMENT_ARRANGEMENT_DISCOUNT", Value=6)]
      MON_ELEMENT_ARRANGEMENT_DISCOUNT = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"SECRETSHOP_CRYSTAL", Value=7)]
      SECRETSHOP_CRYSTAL = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"battle_result_gold", Value=8)]
      battle_result_gold = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"battle_result_monster_exp", Value=9)]
      battle_result_monster_exp = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"inc_appear_monster_by_rare_type", Value=10)]
      inc_appear_monster_by_rare_type = 10,
      // the same values under the names the stage screen uses
      SVREVT_BattleResultGold = battle_result_gold,
      /// <summary>
      /// An alias has the same number as its source member, so comparing event_type with either
      /// name gives the same answer, and ToString on such a value may return either name.
      /// </summary>
      SVREVT_BattleResultMonsterExp = battle_result_monster_exp,
      SVREVT_IncreaseAppearMonsterByRareType = inc_appear_monster_by_rare_type,
    }

    /// <summary>
    /// The field starts at 0, which no member declares. Because 0 equals the declared default, it
    /// is never written, and a message without tag 1 also decodes to 0.
    /// </summary>
    private MsgRunningServerEvent.ServerEventType _event_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgRunningServerEvent.ServerEventType))]
    public MsgRunningServerEvent.ServerEventType event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    private float _val;
    /// <summary>
    /// val is always a four-byte float whatever the event type, and a zero val is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float val
    {
      get { return _val; }
      set { _val = value; }
    }
    private ulong _end_time;
    /// <summary>
    /// A ulong sent as a plain varint, so time values near the top of the range take up to ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>The event's end, under the name the booster list reads it by.</summary>
    public ulong end_date
    {
      // end_date has no ProtoMember, so it adds nothing to the wire; reading or setting it goes
      // straight through to end_time.
      get { return end_time; }
      set { end_time = value; }
    }

    private uint _stage_uid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stage_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_uid
    {
      get { return _stage_uid; }
      set { _stage_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
