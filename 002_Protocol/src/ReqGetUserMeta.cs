/*
 * Protobuf contract with no declared fields, encoding to zero bytes unless its extension object
 * has captured unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetUserMeta")]
  public partial class ReqGetUserMeta : global::ProtoBuf.IExtensible
  {
    public ReqGetUserMeta() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
