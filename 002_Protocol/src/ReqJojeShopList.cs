/*
 * Protobuf contract without declared fields. Reading stores unrecognised fields in the extension
 * object, and a fresh instance encodes as nothing.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqJojeShopList")]
  public partial class ReqJojeShopList : global::ProtoBuf.IExtensible
  {
    public ReqJojeShopList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
