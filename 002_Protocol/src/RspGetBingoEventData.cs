/*
 * Declares no members, so this protobuf-net reply carries no readable data of its own beyond its
 * type.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetBingoEventData")]
  public partial class RspGetBingoEventData : global::ProtoBuf.IExtensible
  {
    public RspGetBingoEventData() {}


    /// <summary>
    /// Unknown tags from the wire are parked here instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
