/*
 * Declares a protobuf-net message with no fields of its own. Any fields it receives are kept in
 * its extension object and are carried through unchanged when the message is written again.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDungeonBattleClearHistory")]
  public partial class MsgDungeonBattleClearHistory : global::ProtoBuf.IExtensible
  {
    public MsgDungeonBattleClearHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
