/*
 * Field-less protobuf reply that serializes to zero bytes; any fields it does not declare are kept
 * in extensionObject when read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspActivateUser")]
  public partial class RspActivateUser : global::ProtoBuf.IExtensible
  {
    public RspActivateUser() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
