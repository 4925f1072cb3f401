/*
 * A member-less protobuf-net contract, so serializing an instance yields no declared data and its
 * type carries the meaning.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetClanGraduationReward")]
  public partial class RspGetClanGraduationReward : global::ProtoBuf.IExtensible
  {
    public RspGetClanGraduationReward() {}


    /// <summary>
    /// Holds any fields on the wire that this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
