namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGiftItem")]
  public partial class MsgGiftItem : global::ProtoBuf.IExtensible
  {
    public MsgGiftItem() {}

    private MsgUserMonster _v_user_monster = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"v_user_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUserMonster v_user_monster
    {
      get { return _v_user_monster; }
      set { _v_user_monster = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
