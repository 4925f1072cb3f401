namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStatusEffect")]
  public partial class MsgStatusEffect : global::ProtoBuf.IExtensible
  {
    public MsgStatusEffect() {}


    [global::ProtoBuf.ProtoContract(Name=@"StatusEffectSubType")]
    public enum StatusEffectSubType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SIDE_EFFECT", Value=1)]
      SIDE_EFFECT = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"be_hated", Value=2)]
      be_hated = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"be_hated_for_monster", Value=3)]
      be_hated_for_monster = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_add_status", Value=4)]
      status_boss_add_status = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_heal", Value=5)]
      status_boss_heal = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_hit_back", Value=6)]
      status_boss_hit_back = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_not_effective_obstacle", Value=7)]
      status_boss_not_effective_obstacle = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"status_boss_wall_bash", Value=8)]
      status_boss_wall_bash = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"status_confusion", Value=9)]
      status_confusion = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"status_freeze", Value=10)]
      status_freeze = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"status_paralysis", Value=11)]
      status_paralysis = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"status_sealed", Value=12)]
      status_sealed = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"status_search", Value=13)]
      status_search = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"status_sleep", Value=14)]
      status_sleep = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"status_stun", Value=15)]
      status_stun = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"stun_N_curse_explosion", Value=16)]
      stun_N_curse_explosion = 16
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
