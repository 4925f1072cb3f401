/*
 * Carries no declared fields, so the message type alone is sent; the extension object keeps any
 * unrecognised fields for a round trip.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpdateClanBattleResult")]
  public partial class ReqUpdateClanBattleResult : global::ProtoBuf.IExtensible
  {
    public ReqUpdateClanBattleResult() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
