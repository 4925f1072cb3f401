namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBoardMessage")]
  public partial class MsgBoardMessage : global::ProtoBuf.IExtensible
  {
    public MsgBoardMessage() {}

    private ulong _score;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong score
    {
      get { return _score; }
      set { _score = value; }
    }
    private ulong _created;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"created", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong created
    {
      get { return _created; }
      set { _created = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
