/*
 * Protobuf contract without fields; when the extension object holds no unknown fields, serializing
 * it produces an empty payload.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFeedItemToMonster")]
  public partial class ReqFeedItemToMonster : global::ProtoBuf.IExtensible
  {
    public ReqFeedItemToMonster() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
