/*
 * Protobuf-net request with a single enum field naming a sender type; unknown fields are kept in
 * the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReceiveAllUserGift")]
  public partial class ReqReceiveAllUserGift : global::ProtoBuf.IExtensible
  {
    public ReqReceiveAllUserGift() {}

    private MsgUserGift.GiftSenderType _sender_type;
    /// <summary>
    /// The enum is written as its underlying integer in a varint. The member whose value is 0 is
    /// the default, so it is never written, and an absent field decodes to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sender_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgUserGift.GiftSenderType))]
    public MsgUserGift.GiftSenderType sender_type
    {
      get { return _sender_type; }
      set { _sender_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
