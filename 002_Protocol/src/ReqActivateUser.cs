/*
 * Protobuf contract with no fields of its own, so an instance serializes to an empty payload;
 * unknown fields read into it are kept in extensionObject and written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqActivateUser")]
  public partial class ReqActivateUser : global::ProtoBuf.IExtensible
  {
    public ReqActivateUser() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
