/*
 * Protobuf contract with no fields; the only state an instance can hold is the extension object,
 * which fills with unknown fields when a richer payload is read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDailyBonusList")]
  public partial class ReqDailyBonusList : global::ProtoBuf.IExtensible
  {
    public ReqDailyBonusList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
