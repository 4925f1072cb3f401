/*
 * Request with an empty field list; nothing is written for it except unknown fields stored during
 * an earlier deserialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserShopItemBundle")]
  public partial class ReqUserShopItemBundle : global::ProtoBuf.IExtensible
  {
    public ReqUserShopItemBundle() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
