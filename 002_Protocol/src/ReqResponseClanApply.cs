/*
 * Protobuf-net request with no declared fields and therefore an empty wire body; any unknown
 * fields go into the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqResponseClanApply")]
  public partial class ReqResponseClanApply : global::ProtoBuf.IExtensible
  {
    public ReqResponseClanApply() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
