/*
 * Protobuf contract with no fields; serializing a fresh instance writes no bytes, and reading
 * keeps any fields it does not recognise in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDarkContractBonus")]
  public partial class ReqDarkContractBonus : global::ProtoBuf.IExtensible
  {
    public ReqDarkContractBonus() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
