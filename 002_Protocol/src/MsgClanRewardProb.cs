/*
 * Declares no fields, so protobuf-net parks all incoming fields in the extension object and writes
 * them back out as received.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanRewardProb")]
  public partial class MsgClanRewardProb : global::ProtoBuf.IExtensible
  {
    public MsgClanRewardProb() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
