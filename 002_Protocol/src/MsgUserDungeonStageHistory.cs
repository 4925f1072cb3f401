/*
 * Declares a message with no fields of its own. Fields received from the wire are kept only in the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserDungeonStageHistory")]
  public partial class MsgUserDungeonStageHistory : global::ProtoBuf.IExtensible
  {
    public MsgUserDungeonStageHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
