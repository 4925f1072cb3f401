/*
 * An empty protobuf-net reply whose instances serialize to no declared fields, so its type alone
 * matters.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspLobbyFooter")]
  public partial class RspLobbyFooter : global::ProtoBuf.IExtensible
  {
    public RspLobbyFooter() {}


    /// <summary>
    /// Unknown wire fields are stored here instead of being lost.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
