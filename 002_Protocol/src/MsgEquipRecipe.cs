namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEquipRecipe")]
  public partial class MsgEquipRecipe : global::ProtoBuf.IExtensible
  {
    public MsgEquipRecipe() {}


    private uint _material_item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"material_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint material_item_uid
    {
      get { return _material_item_uid; }
      set { _material_item_uid = value; }
    }

    private uint _grade_stone_item_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grade_stone_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade_stone_item_uid
    {
      get { return _grade_stone_item_uid; }
      set { _grade_stone_item_uid = value; }
    }

    private uint _result_equip_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result_equip_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint result_equip_uid
    {
      get { return _result_equip_uid; }
      set { _result_equip_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
