/*
 * Declares a protobuf-net message with an optional 64-bit friend id (tag 1) and an optional
 * MsgUser record (tag 2).
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSendGiftToFriend")]
  public partial class RspSendGiftToFriend : global::ProtoBuf.IExtensible
  {
    public RspSendGiftToFriend() {}

    /// <summary>
    /// An unsigned varint. Zero equals the default and is not written, so a reader cannot tell 0
    /// from absent.
    /// </summary>
    private ulong _friend_user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong friend_user_id
    {
      get { return _friend_user_id; }
      set { _friend_user_id = value; }
    }
    /// <summary>
    /// Has no explicit initialiser, but as a reference field it still starts null. It is omitted
    /// while null, so a response without tag 2 leaves it null.
    /// </summary>
    private MsgUser _user;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
