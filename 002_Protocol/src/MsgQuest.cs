namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuest")]
  public partial class MsgQuest : global::ProtoBuf.IExtensible
  {
    public MsgQuest() {}


    [global::ProtoBuf.ProtoContract(Name=@"MainCondi")]
    public enum MainCondi
    {
      [global::ProtoBuf.ProtoEnum(Name=@"UserLevelUp", Value=1)]
      UserLevelUp = 1
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
