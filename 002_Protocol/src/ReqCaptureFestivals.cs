/*
 * Protobuf contract with no fields, so an instance serializes to an empty payload; unknown fields
 * read in are preserved in extensionObject for re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCaptureFestivals")]
  public partial class ReqCaptureFestivals : global::ProtoBuf.IExtensible
  {
    public ReqCaptureFestivals() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
