/*
 * An empty protobuf-net message: no members are serialized, and extra wire data is kept, not
 * interpreted.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetRecommendClanList")]
  public partial class RspGetRecommendClanList : global::ProtoBuf.IExtensible
  {
    public RspGetRecommendClanList() {}


    /// <summary>
    /// Lazily created, holding only that extra wire data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
