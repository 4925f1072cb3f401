/*
 * Records a contract as a protobuf-net message: the uids of a daily bonus, a contractor and a
 * monster, a day count, the date of the last reward and a list of MsgUserGift entries. Unlike the
 * fixed32 fields of the other messages here, its uint fields use TwosComplement, which
 * protobuf-net writes as varints, so small values are short: day_cnt = 3 is tag byte 0x20 followed
 * by 0x03. Each scalar field is skipped on write when it is 0.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgContract")]
  public partial class MsgContract : global::ProtoBuf.IExtensible
  {
    public MsgContract() {}

    private uint _daily_bonus_uid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"daily_bonus_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint daily_bonus_uid
    {
      get { return _daily_bonus_uid; }
      set { _daily_bonus_uid = value; }
    }
    private uint _contractor_uid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contractor_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint contractor_uid
    {
      get { return _contractor_uid; }
      set { _contractor_uid = value; }
    }
    private uint _monster_uid = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }
    private uint _day_cnt = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"day_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint day_cnt
    {
      get { return _day_cnt; }
      set { _day_cnt = value; }
    }
    /// <summary>
    /// A 64-bit varint under tag 5; when tag 5 is absent the field keeps its initializer value of
    /// 0.
    /// </summary>
    private ulong _last_reward_date = default(ulong);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_reward_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_reward_date
    {
      get { return _last_reward_date; }
      set { _last_reward_date = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills it with Add. Deserializing
    /// into an instance that already holds gifts appends to them rather than replacing them. Each
    /// gift is written as its own length-delimited entry under tag 6.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserGift> _gift = new global::System.Collections.Generic.List<MsgUserGift>();
    [global::ProtoBuf.ProtoMember(6, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserGift> gift
    {
      get { return _gift; }
    }

    /// <summary>
    /// Status has a single member, CB_Unavailable, with the value 1 and no member for 0, so
    /// default(Status) has no name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      [global::ProtoBuf.ProtoEnum(Name=@"CB_Unavailable", Value=1)]
      CB_Unavailable = 1
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
