/*
 * Protobuf contract with no fields. Anything in a received payload ends up in the lazily created
 * extension object, and serialization writes only that back.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetClanGraduationReward")]
  public partial class ReqGetClanGraduationReward : global::ProtoBuf.IExtensible
  {
    public ReqGetClanGraduationReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
