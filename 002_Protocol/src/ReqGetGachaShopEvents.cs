/*
 * Protobuf contract without any declared field. Unrecognised fields read from a payload are stored
 * in the extension object and re-emitted on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetGachaShopEvents")]
  public partial class ReqGetGachaShopEvents : global::ProtoBuf.IExtensible
  {
    public ReqGetGachaShopEvents() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
