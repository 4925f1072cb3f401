/*
 * Protobuf-net request that declares no fields and serializes as an empty body; unrecognised
 * fields are kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSaveUserClanMonsterSlots")]
  public partial class ReqSaveUserClanMonsterSlots : global::ProtoBuf.IExtensible
  {
    public ReqSaveUserClanMonsterSlots() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
