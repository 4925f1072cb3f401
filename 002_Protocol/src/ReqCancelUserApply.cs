/*
 * Protobuf contract with no fields, so an instance serializes to an empty payload; any unknown
 * fields read in are retained in extensionObject and re-emitted.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCancelUserApply")]
  public partial class ReqCancelUserApply : global::ProtoBuf.IExtensible
  {
    public ReqCancelUserApply() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
