/*
 * Has no declared fields, so the message type alone is what it conveys; unknown wire fields are
 * preserved through the lazily created extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetRepresentativeMonster")]
  public partial class ReqSetRepresentativeMonster : global::ProtoBuf.IExtensible
  {
    public ReqSetRepresentativeMonster() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
