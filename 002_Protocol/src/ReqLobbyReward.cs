/*
 * Protobuf-net message with no fields of its own, so it encodes as an empty body; any unknown
 * fields read in are kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLobbyReward")]
  public partial class ReqLobbyReward : global::ProtoBuf.IExtensible
  {
    public ReqLobbyReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
