/*
 * Describes one summon entry for protobuf-net: an id, a SummonType, a result monster id and two
 * input monster ids, a start and end date pair, an optional nested price, a limited flag and an
 * optional nested max-count message. Uids use fixed32, while the enum and dates use varints. The
 * two nested messages are written length-delimited only when non-null. Tags 1 to 10 are the wire
 * contract.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSummon")]
  public partial class MsgSummon : global::ProtoBuf.IExtensible
  {
    public MsgSummon() {}


    /// <summary>
    /// Values start at 1 with no zero member, so fields of this type need an explicit initializer
    /// to hold a valid value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SummonType")]
    public enum SummonType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"COMPOUND", Value=1)]
      COMPOUND = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"MONSTER_CAPTURE_TIME_LIMIT", Value=2)]
      MONSTER_CAPTURE_TIME_LIMIT = 2
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Without this initializer a new instance would hold 0, which is not a SummonType member. It
    /// also matches the DefaultValue, so COMPOUND is omitted when writing and restored on read.
    /// </summary>
    private MsgSummon.SummonType _type = MsgSummon.SummonType.COMPOUND;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgSummon.SummonType.COMPOUND)]
    public MsgSummon.SummonType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private uint _result_monster;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result_monster", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result_monster
    {
      get { return _result_monster; }
      set { _result_monster = value; }
    }

    private uint _left_monster;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"left_monster", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left_monster
    {
      get { return _left_monster; }
      set { _left_monster = value; }
    }

    private uint _right_monster;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"right_monster", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint right_monster
    {
      get { return _right_monster; }
      set { _right_monster = value; }
    }

    private ulong _start_date;
    /// <summary>
    /// Dates are ulong varints, so small values take few bytes and a value at or above 2^63 takes
    /// the full ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong start_date
    {
      get { return _start_date; }
      set { _start_date = value; }
    }

    private ulong _end_date;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_date
    {
      get { return _end_date; }
      set { _end_date = value; }
    }

    /// <summary>
    /// A null price is not written at all. A receiver reading a message without tag 8 sees null, so
    /// callers must null-check before use.
    /// </summary>
    private MsgPrice _price;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// false equals the DefaultValue, so it is never written, and a false on the receiving side
    /// means either sent-false or absent.
    /// </summary>
    private bool _is_limited;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_limited", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_limited
    {
      get { return _is_limited; }
      set { _is_limited = value; }
    }

    private MsgSummonMaxCountMeta _summon_max_count_meta;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"summon_max_count_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgSummonMaxCountMeta summon_max_count_meta
    {
      get { return _summon_max_count_meta; }
      set { _summon_max_count_meta = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
