/*
 * An empty protobuf-net reply whose only content is its type and any unknown fields it keeps.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetClanReward")]
  public partial class RspGetClanReward : global::ProtoBuf.IExtensible
  {
    public RspGetClanReward() {}


    /// <summary>
    /// Allocated only when unknown fields must be stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
