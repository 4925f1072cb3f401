/*
 * Protobuf-net contract that declares no fields; a serialised instance is empty unless unknown
 * tags were kept.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCheckArenaTicketChargeTime")]
  public partial class RspCheckArenaTicketChargeTime : global::ProtoBuf.IExtensible
  {
    public RspCheckArenaTicketChargeTime() {}


    /// <summary>
    /// Stores those unknown tags between read and write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
