/*
 * Protobuf-net contract carrying one nested MsgUserItem, user_item, under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCompleteCombineSuperStone")]
  public partial class RspCompleteCombineSuperStone : global::ProtoBuf.IExtensible
  {
    public RspCompleteCombineSuperStone() {}

    /// <summary>
    /// Null is both the initial value and the DefaultValue, so an unset item writes nothing and a
    /// message without tag 1 yields null; check before reading its members.
    /// </summary>
    private MsgUserItem _user_item = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserItem user_item
    {
      get { return _user_item; }
      set { _user_item = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
