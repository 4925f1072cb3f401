/*
 * Protobuf contract with no declared fields, so an instance serializes to an empty payload;
 * unknown fields read in are retained in extensionObject and written back on serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCheckArenaTicketChargeTime")]
  public partial class ReqCheckArenaTicketChargeTime : global::ProtoBuf.IExtensible
  {
    public ReqCheckArenaTicketChargeTime() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
