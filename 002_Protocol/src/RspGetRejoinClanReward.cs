/*
 * A member-less protobuf-net reply, serializing to an empty body plus any unknown fields picked up
 * on read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetRejoinClanReward")]
  public partial class RspGetRejoinClanReward : global::ProtoBuf.IExtensible
  {
    public RspGetRejoinClanReward() {}


    /// <summary>
    /// Null until protobuf-net needs somewhere to put unknown tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
