/*
 * Declares an empty protobuf-net contract: nothing is serialized except unknown fields that the
 * extension object captured while an instance was being read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspReceiveMonsterCaptureDictReward")]
  public partial class RspReceiveMonsterCaptureDictReward : global::ProtoBuf.IExtensible
  {
    public RspReceiveMonsterCaptureDictReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
