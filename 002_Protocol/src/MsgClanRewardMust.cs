/*
 * Declares no fields, so every field read is kept in the extension object and re-emitted unchanged
 * on the next serialize.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanRewardMust")]
  public partial class MsgClanRewardMust : global::ProtoBuf.IExtensible
  {
    public MsgClanRewardMust() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
