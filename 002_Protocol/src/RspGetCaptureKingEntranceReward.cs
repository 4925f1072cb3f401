/*
 * A protobuf-net reply with no members; receivers learn only that it arrived, while unknown wire
 * fields are retained.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetCaptureKingEntranceReward")]
  public partial class RspGetCaptureKingEntranceReward : global::ProtoBuf.IExtensible
  {
    public RspGetCaptureKingEntranceReward() {}


    /// <summary>
    /// Those retained fields live here and are rewritten on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
