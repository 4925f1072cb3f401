/*
 * Has no fields of its own, so an instance serializes to zero bytes; any fields a peer sends are
 * held in extensionObject and written back out when the instance is serialized again.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserMonsterCaptureDictReward")]
  public partial class MsgUserMonsterCaptureDictReward : global::ProtoBuf.IExtensible
  {
    public MsgUserMonsterCaptureDictReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
