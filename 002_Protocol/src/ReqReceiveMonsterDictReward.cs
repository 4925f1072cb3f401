/*
 * Protobuf-net request that declares no fields and therefore serializes empty; unknown fields are
 * preserved in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReceiveMonsterDictReward")]
  public partial class ReqReceiveMonsterDictReward : global::ProtoBuf.IExtensible
  {
    public ReqReceiveMonsterDictReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
