/*
 * Declares no members, so it encodes as zero bytes when built locally; undeclared fields from
 * input are held in the extension store.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUnregAccount")]
  public partial class ReqUnregAccount : global::ProtoBuf.IExtensible
  {
    public ReqUnregAccount() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
