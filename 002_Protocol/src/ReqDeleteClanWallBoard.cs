/*
 * Protobuf contract without declared members, so its payload is empty except for unknown fields
 * carried through the lazily allocated extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDeleteClanWallBoard")]
  public partial class ReqDeleteClanWallBoard : global::ProtoBuf.IExtensible
  {
    public ReqDeleteClanWallBoard() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
