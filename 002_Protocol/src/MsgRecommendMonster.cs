/*
 * Has no fields of its own, so any tags read from a stream are stored in the extension object and
 * written back unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRecommendMonster")]
  public partial class MsgRecommendMonster : global::ProtoBuf.IExtensible
  {
    public MsgRecommendMonster() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
