/*
 * Protobuf-net request with no fields of its own, so it encodes as an empty body; unrecognised
 * fields are kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPackageItemData")]
  public partial class ReqPackageItemData : global::ProtoBuf.IExtensible
  {
    public ReqPackageItemData() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
