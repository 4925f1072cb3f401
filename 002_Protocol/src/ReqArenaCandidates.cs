/*
 * Protobuf contract with no fields, so an instance serializes to zero bytes; unknown fields
 * encountered on read are preserved in extensionObject and written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqArenaCandidates")]
  public partial class ReqArenaCandidates : global::ProtoBuf.IExtensible
  {
    public ReqArenaCandidates() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
