/*
 * Protobuf contract with no declared fields, so an instance serializes to an empty payload;
 * extensionObject keeps any unknown fields read in so they round-trip.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqApplyClanWar")]
  public partial class ReqApplyClanWar : global::ProtoBuf.IExtensible
  {
    public ReqApplyClanWar() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
