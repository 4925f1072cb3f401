/*
 * Field-less protobuf-net contract, so a fresh instance serialises to an empty body.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspContractDailyBonus")]
  public partial class RspContractDailyBonus : global::ProtoBuf.IExtensible
  {
    public RspContractDailyBonus() {}


    /// <summary>
    /// Keeps any unknown tags read from the wire for re-serialisation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
