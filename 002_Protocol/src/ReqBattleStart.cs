/*
 * Protobuf contract with eight optional fields. Enum and id fields are encoded as varints, and
 * three nested messages stay null unless they are set. Any field equal to its DefaultValue is left
 * off the wire, so a freshly constructed instance serializes to an empty payload, and fields
 * absent on read keep their defaults. Unknown fields are kept in extensionObject and written back
 * out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBattleStart")]
  public partial class ReqBattleStart : global::ProtoBuf.IExtensible
  {
    public ReqBattleStart() {}

    /// <summary>
    /// There is no initializer, so it starts at default(BattleType), the enum's zero value. That is
    /// also the value skipped on write.
    /// </summary>
    private BattleType _battle_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(BattleType))]
    public BattleType battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    /// <summary>
    /// Tag 2 sits between battle_type and stage_uid. Tag numbers, not declaration order, set the
    /// wire layout, so renumbering a member breaks data already written under the old numbers.
    /// </summary>
    private MsgBattleStartCVC _cvc = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cvc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgBattleStartCVC cvc
    {
      get { return _cvc; }
      set { _cvc = value; }
    }
    /// <summary>
    /// Unlike the FixedSize stage_uid in ReqBattleEnd, this one is a varint, so a small id such as
    /// 5 takes one byte after the tag. A value of 0 is not written.
    /// </summary>
    private uint _stage_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stage_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_uid
    {
      get { return _stage_uid; }
      set { _stage_uid = value; }
    }
    /// <summary>
    /// Null by default and omitted while null. Setting it sends a nested MsgMonsterSlotData under
    /// tag 4.
    /// </summary>
    private MsgMonsterSlotData _monster_slot = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgMonsterSlotData monster_slot
    {
      get { return _monster_slot; }
      set { _monster_slot = value; }
    }
    /// <summary>
    /// Starts at the enum's zero value. That value equals the default, so it is never written.
    /// </summary>
    private FriendDungeonType _friend_dungeon_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"friend_dungeon_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(FriendDungeonType))]
    public FriendDungeonType friend_dungeon_type
    {
      get { return _friend_dungeon_type; }
      set { _friend_dungeon_type = value; }
    }
    /// <summary>
    /// Zero is both the start value and the skipped value, so a friend_user_id of 0 reads back the
    /// same as one never set.
    /// </summary>
    private ulong _friend_user_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"friend_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong friend_user_id
    {
      get { return _friend_user_id; }
      set { _friend_user_id = value; }
    }
    /// <summary>
    /// Stays null and off the wire unless assigned. When set, it is written as a nested message
    /// under tag 7.
    /// </summary>
    private MsgBattleStartLupinDungeon _lupin_dungeon = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lupin_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgBattleStartLupinDungeon lupin_dungeon
    {
      get { return _lupin_dungeon; }
      set { _lupin_dungeon = value; }
    }
    /// <summary>
    /// Zero-valued difficulty is the default and is omitted. A reader that finds no tag 8 keeps
    /// default(StageDifficultyType).
    /// </summary>
    private StageDifficultyType _difficulty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(StageDifficultyType))]
    public StageDifficultyType difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
