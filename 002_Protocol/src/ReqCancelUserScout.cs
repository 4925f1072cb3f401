/*
 * Protobuf contract without declared members, so an instance serializes to zero bytes; unknown
 * fields met on read are kept in extensionObject for writing back.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCancelUserScout")]
  public partial class ReqCancelUserScout : global::ProtoBuf.IExtensible
  {
    public ReqCancelUserScout() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
