/*
 * Protobuf contract with no fields of its own, so an instance serializes to an empty payload; any
 * unknown fields encountered on read are preserved in extensionObject and re-emitted.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCaptureFestivalBonusTicket")]
  public partial class ReqCaptureFestivalBonusTicket : global::ProtoBuf.IExtensible
  {
    public ReqCaptureFestivalBonusTicket() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
