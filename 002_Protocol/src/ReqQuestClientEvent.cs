/*
 * Field-less protobuf-net request. It encodes as empty, and anything unrecognised on read is
 * stored in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqQuestClientEvent")]
  public partial class ReqQuestClientEvent : global::ProtoBuf.IExtensible
  {
    public ReqQuestClientEvent() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
