/*
 * Protobuf-net request with no fields of its own and an empty wire form; the extension object
 * keeps any unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRefreshClanMembers")]
  public partial class ReqRefreshClanMembers : global::ProtoBuf.IExtensible
  {
    public ReqRefreshClanMembers() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
