#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace Protocol {
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUpgradeUserMonsterSkill")]
  public class RspUpgradeUserMonsterSkill : global::ProtoBuf.IExtensible {
    public RspUpgradeUserMonsterSkill() {}
    
    private MsgUser _user;
    /// <summary>
    /// The wire identity is field number 1, not the property name. Changing the number breaks
    /// compatibility with existing peers, while renaming the property does not. A null value means
    /// the field is absent and nothing is written for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUser user {
      get { return _user; }
      set { _user = value; }
    }

    private MsgUserMonsterSkillBook _skill_book;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonsterSkillBook skill_book {
      get { return _skill_book; }
      set { _skill_book = value; }
    }

    private MsgUserMonster _user_monster;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonster user_monster {
      get { return _user_monster; }
      set { _user_monster = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue attribute both use UpgradeSkillNone (0), so
    /// protobuf-net skips writing 0, and a message without field 4 reads back as UpgradeSkillNone.
    /// Both must change together.
    /// </summary>
    private RspUpgradeUserMonsterSkill.SkillUpgradeDirection _upgrade_skill = RspUpgradeUserMonsterSkill.SkillUpgradeDirection.UpgradeSkillNone;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"upgrade_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RspUpgradeUserMonsterSkill.SkillUpgradeDirection.UpgradeSkillNone)]
    public RspUpgradeUserMonsterSkill.SkillUpgradeDirection upgrade_skill {
      get { return _upgrade_skill; }
      set { _upgrade_skill = value; }
    }
    #region Nested types
    /// <summary>
    /// Each ProtoEnum Value is the number sent on the wire and matches the C# value beside it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SkillUpgradeDirection")]
    public enum SkillUpgradeDirection {
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeSkillNone", Value=0)]
      UpgradeSkillNone = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeSkillDefault", Value=1)]
      UpgradeSkillDefault = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeSkillActive", Value=2)]
      UpgradeSkillActive = 2
    }
  
    #endregion
    
    /// <summary>
    /// Holds fields this contract does not declare, so they survive a read-then-write round trip.
    /// GetExtensionObject creates the holder only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspClanAttendance")]
  public class RspClanAttendance : global::ProtoBuf.IExtensible {
    public RspClanAttendance() {}
    
    private MsgUser _user;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUser user {
      get { return _user; }
      set { _user = value; }
    }

    /// <summary>
    /// A count of 0 equals the declared default, so it is not serialized. A response without field
    /// 2 therefore reads as 0, the same as an explicit zero.
    /// </summary>
    private uint _attendance_count = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attendance_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint attendance_count {
      get { return _attendance_count; }
      set { _attendance_count = value; }
    }

    private MsgUserClanMember _clan_member_data;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clan_member_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserClanMember clan_member_data {
      get { return _clan_member_data; }
      set { _clan_member_data = value; }
    }

    private MsgUserGift _additional_reward;
    /// <summary>
    /// The field is optional like the others, so callers must handle a null reward.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"additional_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserGift additional_reward {
      get { return _additional_reward; }
      set { _additional_reward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspRefreshClanMembers")]
  public class RspRefreshClanMembers : global::ProtoBuf.IExtensible {
    public RspRefreshClanMembers() {}
    
    /// <summary>
    /// The list is created once and is readonly with a getter only. Deserialization appends each
    /// repeated field-1 entry into this same instance, and callers fill it with Add rather than by
    /// assignment. An empty list writes nothing.
    /// </summary>
    private readonly scg::List<MsgUserClanMember> _clan_members = new scg::List<MsgUserClanMember>();
    [global::ProtoBuf.ProtoMember(1, Name=@"clan_members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<MsgUserClanMember> clan_members {
      get { return _clan_members; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This works the same as in the other responses: unknown fields are buffered here and created
    /// on demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
  
}

#endregion Designer generated code
