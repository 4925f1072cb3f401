/*
 * Empty protobuf-net request; its encoded form has no bytes unless unknown fields were captured
 * and are written back.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserMonsterStore")]
  public partial class ReqUserMonsterStore : global::ProtoBuf.IExtensible
  {
    public ReqUserMonsterStore() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
