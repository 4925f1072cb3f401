/*
 * Protobuf contract without members, so an instance serializes to an empty payload; fields it does
 * not recognise are stored in extensionObject and re-emitted when the object is serialized.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqArenaDefenseBattleHistories")]
  public partial class ReqArenaDefenseBattleHistories : global::ProtoBuf.IExtensible
  {
    public ReqArenaDefenseBattleHistories() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
