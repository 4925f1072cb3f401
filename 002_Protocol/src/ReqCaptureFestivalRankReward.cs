/*
 * Protobuf contract without members, so an instance serializes to zero bytes; any unknown fields
 * encountered while reading are kept in extensionObject and written back out unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCaptureFestivalRankReward")]
  public partial class ReqCaptureFestivalRankReward : global::ProtoBuf.IExtensible
  {
    public ReqCaptureFestivalRankReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
