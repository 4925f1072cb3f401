namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserColossusDungeonStageHistory")]
  public partial class MsgUserColossusDungeonStageHistory : global::ProtoBuf.IExtensible
  {
    public MsgUserColossusDungeonStageHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
