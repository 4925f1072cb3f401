/*
 * Empty request contract; its type alone is sent, and unknown wire fields are kept through the
 * lazily created extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqWriteClanWallBoard")]
  public partial class ReqWriteClanWallBoard : global::ProtoBuf.IExtensible
  {
    public ReqWriteClanWallBoard() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
