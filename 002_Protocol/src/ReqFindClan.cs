/*
 * Protobuf contract without fields that encodes to zero bytes unless the extension object holds
 * fields read from a payload.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFindClan")]
  public partial class ReqFindClan : global::ProtoBuf.IExtensible
  {
    public ReqFindClan() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
