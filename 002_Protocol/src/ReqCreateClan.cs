/*
 * Protobuf contract that declares no fields, so its encoding is empty apart from any unknown
 * fields the extension object kept from a previous read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCreateClan")]
  public partial class ReqCreateClan : global::ProtoBuf.IExtensible
  {
    public ReqCreateClan() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
