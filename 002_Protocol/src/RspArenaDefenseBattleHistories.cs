/*
 * Field-less protobuf reply that encodes as nothing; any unknown fields read into it survive in
 * extensionObject for later re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspArenaDefenseBattleHistories")]
  public partial class RspArenaDefenseBattleHistories : global::ProtoBuf.IExtensible
  {
    public RspArenaDefenseBattleHistories() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
