/*
 * Declares a message with no fields of its own. Any received fields live only in the extension
 * object, so a fresh instance writes nothing.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserClanMonsterSlotList")]
  public partial class MsgUserClanMonsterSlotList : global::ProtoBuf.IExtensible
  {
    public MsgUserClanMonsterSlotList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
