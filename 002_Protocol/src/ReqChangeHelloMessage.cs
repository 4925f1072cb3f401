/*
 * Protobuf contract with no fields, so an instance serializes to an empty payload; unknown fields
 * read in are preserved in extensionObject and written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeHelloMessage")]
  public partial class ReqChangeHelloMessage : global::ProtoBuf.IExtensible
  {
    public ReqChangeHelloMessage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
