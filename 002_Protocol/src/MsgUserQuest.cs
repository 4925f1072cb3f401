/*
 * Records one quest entry: quest_uid, count, reward_count, a rewarded flag and a 64-bit
 * create_date. All are optional fields that are dropped from the wire at their zero or false
 * defaults. Nothing here ties the values together: count, reward_count and rewarded are stored
 * independently, so any consistency between them is up to the code that fills the message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserQuest")]
  public partial class MsgUserQuest : global::ProtoBuf.IExtensible
  {
    public MsgUserQuest() {}

    private uint _quest_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint quest_uid
    {
      get { return _quest_uid; }
      set { _quest_uid = value; }
    }
    private uint _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private uint _reward_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_count
    {
      get { return _reward_count; }
      set { _reward_count = value; }
    }
    /// <summary>
    /// A bool takes one varint byte. For field 4, true writes 20 01, and false is omitted because
    /// it equals the default.
    /// </summary>
    private bool _rewarded;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool rewarded
    {
      get { return _rewarded; }
      set { _rewarded = value; }
    }
    /// <summary>
    /// create_date is an unsigned 64-bit varint, so large values take up to 10 bytes. For example,
    /// ulong.MaxValue encodes as nine 0xFF bytes followed by 0x01.
    /// </summary>
    private ulong _create_date;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"create_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong create_date
    {
      get { return _create_date; }
      set { _create_date = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
