/*
 * Protobuf-net contract without fields of its own; only preserved unknown tags can appear in it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCheckEnergyChargeTime")]
  public partial class RspCheckEnergyChargeTime : global::ProtoBuf.IExtensible
  {
    public RspCheckEnergyChargeTime() {}


    /// <summary>
    /// Null until GetExtensionObject is told to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
