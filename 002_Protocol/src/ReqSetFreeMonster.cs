/*
 * Empty protobuf-net request contract; its encoded form has no bytes unless unknown fields were
 * read in earlier and are written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetFreeMonster")]
  public partial class ReqSetFreeMonster : global::ProtoBuf.IExtensible
  {
    public ReqSetFreeMonster() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
