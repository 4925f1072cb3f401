/*
 * Protobuf contract whose only state is the extension object, so it serializes empty unless
 * unknown fields were captured on read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqJojeShopPurchase")]
  public partial class ReqJojeShopPurchase : global::ProtoBuf.IExtensible
  {
    public ReqJojeShopPurchase() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
