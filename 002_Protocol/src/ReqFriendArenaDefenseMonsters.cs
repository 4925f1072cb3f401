/*
 * Protobuf contract with no fields of its own, so a fresh instance encodes as an empty buffer.
 * Fields seen on read are kept by the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFriendArenaDefenseMonsters")]
  public partial class ReqFriendArenaDefenseMonsters : global::ProtoBuf.IExtensible
  {
    public ReqFriendArenaDefenseMonsters() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
