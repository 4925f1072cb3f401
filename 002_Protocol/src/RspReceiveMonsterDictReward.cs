/*
 * Declares a protobuf-net message without members, so any fields decoded into it land in the
 * lazily created extension object and are written back unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspReceiveMonsterDictReward")]
  public partial class RspReceiveMonsterDictReward : global::ProtoBuf.IExtensible
  {
    public RspReceiveMonsterDictReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
