/*
 * Protobuf contract that carries one optional string coupon under tag 1, written as
 * length-prefixed UTF-8, plus an extension store for fields it does not declare.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCoupon")]
  public partial class ReqCoupon : global::ProtoBuf.IExtensible
  {
    public ReqCoupon() {}

    /// <summary>
    /// Starts as the empty string, which also matches the DefaultValue, so an unset or empty coupon
    /// is not written.
    /// </summary>
    private string _coupon = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coupon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string coupon
    {
      get { return _coupon; }
      set { _coupon = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
