/*
 * Empty response message. The ProtoContract name fixes its schema name apart from the class name,
 * so renaming the class does not rename the contract.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUnregAccount")]
  public partial class RspUnregAccount : global::ProtoBuf.IExtensible
  {
    public RspUnregAccount() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
