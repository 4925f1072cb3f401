/*
 * Reports one item a user holds: its item number, the current count, and a signed change to that
 * count. All three are optional varints that are skipped at zero.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserItem")]
  public partial class MsgUserItem : global::ProtoBuf.IExtensible
  {
    public MsgUserItem() {}

    private uint _item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private uint _item_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_count
    {
      get { return _item_count; }
      set { _item_count = value; }
    }
    /// <summary>
    /// Signed, unlike item_count, so it can express a loss. It is written as a plain varint, not
    /// ZigZag, so a delta of -3 takes ten bytes while +3 takes one. This class does not check that
    /// item_count minus the delta stays at or above zero.
    /// </summary>
    private int _item_count_delta;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_count_delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_count_delta
    {
      get { return _item_count_delta; }
      set { _item_count_delta = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
