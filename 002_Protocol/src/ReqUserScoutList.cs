/*
 * Protobuf-net contract with no data members; a new instance serializes to zero bytes, and unknown
 * fields from input are kept.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserScoutList")]
  public partial class ReqUserScoutList : global::ProtoBuf.IExtensible
  {
    public ReqUserScoutList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
