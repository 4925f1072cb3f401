/*
 * Protobuf contract without members, so an instance serializes to an empty payload; fields it does
 * not know are held in extensionObject and written again on the next serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqArenaAttackBattleHistories")]
  public partial class ReqArenaAttackBattleHistories : global::ProtoBuf.IExtensible
  {
    public ReqArenaAttackBattleHistories() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
