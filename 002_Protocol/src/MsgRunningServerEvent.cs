namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRunningServerEvent")]
  public partial class MsgRunningServerEvent : global::ProtoBuf.IExtensible
  {
    public MsgRunningServerEvent() {}

    [global::ProtoBuf.ProtoContract(Name=@"ServerEventType")]
    public enum ServerEventType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"EnhanceRune", Value=1)]
      EnhanceRune = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"UnEquipRune", Value=2)]
      UnEquipRune = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"SET_EQUIP_UPGRADE_PRICE", Value=3)]
      SET_EQUIP_UPGRADE_PRICE = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"SET_EQUIP_UNEQUIP_PRICE", Value=4)]
      SET_EQUIP_UNEQUIP_PRICE = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_SALE_OF_STARSTONE", Value=5)]
      DOUBLE_SALE_OF_STARSTONE = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"MON_ELEMENT_ARRANGEMENT_DISCOUNT", Value=6)]
      MON_ELEMENT_ARRANGEMENT_DISCOUNT = 6,
    }

    private MsgRunningServerEvent.ServerEventType _event_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgRunningServerEvent.ServerEventType))]
    public MsgRunningServerEvent.ServerEventType event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    private float _val;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float val
    {
      get { return _val; }
      set { _val = value; }
    }
    private ulong _end_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
