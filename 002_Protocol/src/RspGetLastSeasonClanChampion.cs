/*
 * Declares no fields, so protobuf-net writes nothing for this reply except unknown fields it
 * retained while reading.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetLastSeasonClanChampion")]
  public partial class RspGetLastSeasonClanChampion : global::ProtoBuf.IExtensible
  {
    public RspGetLastSeasonClanChampion() {}


    /// <summary>
    /// Null unless such unknown fields were seen on the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
