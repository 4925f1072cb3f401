/*
 * Protobuf contract without fields; the extension object holds any unrecognised data from a read,
 * and nothing else is ever encoded.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetRecommendClanList")]
  public partial class ReqGetRecommendClanList : global::ProtoBuf.IExtensible
  {
    public ReqGetRecommendClanList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
