/*
 * Response message with no declared fields. Any field it receives is unknown and kept in the
 * extension object, and with nothing stored it encodes to zero bytes.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSetOrUpdateUserMeta")]
  public partial class RspSetOrUpdateUserMeta : global::ProtoBuf.IExtensible
  {
    public RspSetOrUpdateUserMeta() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
