/*
 * Protobuf contract without declared members. Its only content is whatever unknown fields the
 * extension object preserved, and it is otherwise empty on the wire.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetClanSeasonHistory")]
  public partial class ReqGetClanSeasonHistory : global::ProtoBuf.IExtensible
  {
    public ReqGetClanSeasonHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
