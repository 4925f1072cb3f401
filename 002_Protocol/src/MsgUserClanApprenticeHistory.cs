/*
 * Declares a message with no fields of its own. Anything it receives is kept only in its extension
 * object, so it writes out empty unless such fields were read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserClanApprenticeHistory")]
  public partial class MsgUserClanApprenticeHistory : global::ProtoBuf.IExtensible
  {
    public MsgUserClanApprenticeHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
