/*
 * Protobuf contract without members, so an instance serializes to zero bytes; unknown fields
 * encountered on read are kept in extensionObject and written back.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCVCCandidateList")]
  public partial class ReqCVCCandidateList : global::ProtoBuf.IExtensible
  {
    public ReqCVCCandidateList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
