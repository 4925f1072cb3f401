/*
 * Declares a message with no fields of its own. Any received fields are kept only in the extension
 * object and written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserJojeShop")]
  public partial class MsgUserJojeShop : global::ProtoBuf.IExtensible
  {
    public MsgUserJojeShop() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
