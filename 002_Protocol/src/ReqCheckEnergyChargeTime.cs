/*
 * Protobuf contract with no fields, so an instance serializes to an empty payload; unknown fields
 * encountered while reading are kept in extensionObject and written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCheckEnergyChargeTime")]
  public partial class ReqCheckEnergyChargeTime : global::ProtoBuf.IExtensible
  {
    public ReqCheckEnergyChargeTime() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
