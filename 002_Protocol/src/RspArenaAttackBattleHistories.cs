/*
 * Field-less protobuf reply that encodes to zero bytes; any undeclared fields read into it are
 * kept through IExtensible's extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspArenaAttackBattleHistories")]
  public partial class RspArenaAttackBattleHistories : global::ProtoBuf.IExtensible
  {
    public RspArenaAttackBattleHistories() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
