/*
 * Protobuf contract without declared fields; a new instance encodes to nothing, and fields read
 * from a payload are kept by the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLightContractBonus")]
  public partial class ReqLightContractBonus : global::ProtoBuf.IExtensible
  {
    public ReqLightContractBonus() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
