namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCVCPhaseHistory")]
  public partial class MsgCVCPhaseHistory : global::ProtoBuf.IExtensible
  {
    public MsgCVCPhaseHistory() {}

    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _emblem_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"emblem_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint emblem_id
    {
      get { return _emblem_id; }
      set { _emblem_id = value; }
    }
    private uint _ship_score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ship_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ship_score
    {
      get { return _ship_score; }
      set { _ship_score = value; }
    }
    private int _late_timezone;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"late_timezone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int late_timezone
    {
      get { return _late_timezone; }
      set { _late_timezone = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
