/*
 * Pairs summon_uid with summon_count as optional unsigned varints 1 and 2, each written only when
 * nonzero.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserSummonMonster")]
  public partial class MsgUserSummonMonster : global::ProtoBuf.IExtensible
  {
    public MsgUserSummonMonster() {}

    private uint _summon_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"summon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint summon_uid
    {
      get { return _summon_uid; }
      set { _summon_uid = value; }
    }
    /// <summary>
    /// summon_count is not bounded here, so any uint up to 4294967295 round-trips, taking five
    /// varint bytes at the top of the range. A count of 0 cannot be told apart from an unsent
    /// field.
    /// </summary>
    private uint _summon_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"summon_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint summon_count
    {
      get { return _summon_count; }
      set { _summon_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
