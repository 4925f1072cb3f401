/*
 * Declares a field-less protobuf-net message. Its only state is the unknown-field store reached
 * through IExtensible.GetExtensionObject.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSNSLogin")]
  public partial class RspSNSLogin : global::ProtoBuf.IExtensible
  {
    public RspSNSLogin() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
