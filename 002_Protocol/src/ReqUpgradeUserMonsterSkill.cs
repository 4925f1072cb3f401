/*
 * Empty protobuf-net message contract; serializing a new instance writes nothing, while any
 * unknown fields it receives are preserved in the extension store.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpgradeUserMonsterSkill")]
  public partial class ReqUpgradeUserMonsterSkill : global::ProtoBuf.IExtensible
  {
    public ReqUpgradeUserMonsterSkill() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
