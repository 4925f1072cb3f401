/*
 * Protobuf-net contract wrapping one nested MsgUserGift under tag 1, with undeclared tags kept in
 * the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCaptureFestivalFinaleReward")]
  public partial class RspCaptureFestivalFinaleReward : global::ProtoBuf.IExtensible
  {
    public RspCaptureFestivalFinaleReward() {}

    /// <summary>
    /// Null when no gift is set; nothing is written for tag 1 then, and readers get null back and
    /// must check.
    /// </summary>
    private MsgUserGift _user_gift = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserGift user_gift
    {
      get { return _user_gift; }
      set { _user_gift = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
