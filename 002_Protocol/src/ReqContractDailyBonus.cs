/*
 * Protobuf contract without fields; its serialized form holds nothing but the unknown fields the
 * extension object kept from an earlier read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqContractDailyBonus")]
  public partial class ReqContractDailyBonus : global::ProtoBuf.IExtensible
  {
    public ReqContractDailyBonus() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
