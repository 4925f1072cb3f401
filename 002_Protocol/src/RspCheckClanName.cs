/*
 * Protobuf-net contract with no declared members, so a fresh instance serialises to zero bytes.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCheckClanName")]
  public partial class RspCheckClanName : global::ProtoBuf.IExtensible
  {
    public RspCheckClanName() {}


    /// <summary>
    /// Keeps undeclared tags so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
