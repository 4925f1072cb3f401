/*
 * Declares a protobuf-net message carrying one optional MsgUser record under tag 1, plus storage
 * for unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSendGiftToFriends")]
  public partial class RspSendGiftToFriends : global::ProtoBuf.IExtensible
  {
    public RspSendGiftToFriends() {}

    /// <summary>
    /// Starts null and is skipped on write while null. A reader must expect null when the sender
    /// left tag 1 out.
    /// </summary>
    private MsgUser _user;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUser user
    {
      get { return _user; }
      set { _user = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
