/*
 * Protobuf-net request with no declared fields and an empty wire body; unrecognised fields are
 * retained in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqQuestUpdate")]
  public partial class ReqQuestUpdate : global::ProtoBuf.IExtensible
  {
    public ReqQuestUpdate() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
