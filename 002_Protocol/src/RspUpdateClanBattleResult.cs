/*
 * Carries no declared data. Incoming fields are kept as extension data, and a fresh instance with
 * none stored serializes to an empty byte sequence.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUpdateClanBattleResult")]
  public partial class RspUpdateClanBattleResult : global::ProtoBuf.IExtensible
  {
    public RspUpdateClanBattleResult() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
