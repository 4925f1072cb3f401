/*
 * Protobuf-net contract with the same shape as RspCombineBeyondStone: one nested MsgUserItem,
 * user_item_dest, under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspDivideBeyondStone")]
  public partial class RspDivideBeyondStone : global::ProtoBuf.IExtensible
  {
    public RspDivideBeyondStone() {}

    /// <summary>
    /// Null unless set; a null item is not written and a message lacking tag 1 deserialises to
    /// null, so readers must check.
    /// </summary>
    private MsgUserItem _user_item_dest = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_item_dest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserItem user_item_dest
    {
      get { return _user_item_dest; }
      set { _user_item_dest = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
