/*
 * Declares no members, so serializing a fresh instance yields zero bytes, while fields received
 * but not declared are held by the extension store.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetLockRune")]
  public partial class ReqSetLockRune : global::ProtoBuf.IExtensible
  {
    public ReqSetLockRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
