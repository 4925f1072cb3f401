namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuest")]
  public partial class MsgQuest : global::ProtoBuf.IExtensible
  {
    public MsgQuest() {}


    [global::ProtoBuf.ProtoContract(Name=@"QuestType")]
    public enum QuestType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"DAYLIMITE", Value=1)]
      DAYLIMITE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"WEEKLY", Value=2)]
      WEEKLY = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"MISSION", Value=3)]
      MISSION = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"PACKAGE", Value=4)]
      PACKAGE = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT_FESTIVAL", Value=5)]
      EVENT_FESTIVAL = 5
    }

    [global::ProtoBuf.ProtoContract(Name=@"MainCondi")]
    public enum MainCondi
    {
      [global::ProtoBuf.ProtoEnum(Name=@"UserLevelUp", Value=1)]
      UserLevelUp = 1
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private MsgQuest.QuestType _type = MsgQuest.QuestType.DAYLIMITE;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgQuest.QuestType.DAYLIMITE)]
    public MsgQuest.QuestType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private uint _desc;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    private uint _goal_count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goal_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goal_count
    {
      get { return _goal_count; }
      set { _goal_count = value; }
    }

    private uint _talk_seq_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"talk_seq_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint talk_seq_uid
    {
      get { return _talk_seq_uid; }
      set { _talk_seq_uid = value; }
    }

    private uint _chapter;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }

    private uint _package_shop_uid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"package_shop_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint package_shop_uid
    {
      get { return _package_shop_uid; }
      set { _package_shop_uid = value; }
    }

    private MsgPackageUidAndType.PackageRewardType _package_reward_type = MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_NORMAL;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"package_reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_NORMAL)]
    public MsgPackageUidAndType.PackageRewardType package_reward_type
    {
      get { return _package_reward_type; }
      set { _package_reward_type = value; }
    }

    private uint _festival_uid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"festival_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint festival_uid
    {
      get { return _festival_uid; }
      set { _festival_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
