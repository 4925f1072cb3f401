/*
 * Holds one clan member's record as a protocol buffers message: the member's user data, the clan
 * id, the member's grade, attendance and withdrawal flags, last login, battle counts and weekly
 * coin contribution. Every field is optional and has the type's zero value as its default. A value
 * equal to that default is left off the wire, and an absent field reads back as it, so 0 or false
 * cannot be told apart from "not sent".
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserClanMember")]
  public partial class MsgUserClanMember : global::ProtoBuf.IExtensible
  {
    public MsgUserClanMember() {}

    /// <summary>
    /// Null unless field 1 was sent or set, so code that reads nested user data must check for null
    /// first.
    /// </summary>
    private MsgUser _user_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUser user_data
    {
      get { return _user_data; }
      set { _user_data = value; }
    }
    private ulong _clan_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clan_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong clan_id
    {
      get { return _clan_id; }
      set { _clan_id = value; }
    }
    private ClanMemberGrade _member_grade;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ClanMemberGrade))]
    public ClanMemberGrade member_grade
    {
      get { return _member_grade; }
      set { _member_grade = value; }
    }
    /// <summary>
    /// False is the default and is not written. A member with no attendance reads back as false,
    /// the same as an absent field.
    /// </summary>
    private bool _is_attendance;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_attendance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_attendance
    {
      get { return _is_attendance; }
      set { _is_attendance = value; }
    }
    /// <summary>
    /// Like is_attendance, only true is ever sent for this flag.
    /// </summary>
    private bool _is_withdraw_reserved;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_withdraw_reserved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_withdraw_reserved
    {
      get { return _is_withdraw_reserved; }
      set { _is_withdraw_reserved = value; }
    }
    private ulong _last_login;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_login
    {
      get { return _last_login; }
      set { _last_login = value; }
    }
    /// <summary>
    /// Both counts and the maximum below are separate unsigned varints. This class does not keep
    /// season_battle_count at or under max_season_battle_count.
    /// </summary>
    private uint _phase_battle_count;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"phase_battle_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phase_battle_count
    {
      get { return _phase_battle_count; }
      set { _phase_battle_count = value; }
    }
    private uint _season_battle_count;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"season_battle_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint season_battle_count
    {
      get { return _season_battle_count; }
      set { _season_battle_count = value; }
    }
    private uint _max_season_battle_count;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"max_season_battle_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_season_battle_count
    {
      get { return _max_season_battle_count; }
      set { _max_season_battle_count = value; }
    }
    /// <summary>
    /// Written as a varint, so size grows with the value: 100 takes one byte after the tag and 300
    /// takes two.
    /// </summary>
    private uint _weekly_contribute_coin;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"weekly_contribute_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint weekly_contribute_coin
    {
      get { return _weekly_contribute_coin; }
      set { _weekly_contribute_coin = value; }
    }

    /// <summary>
    /// Keeps any fields read from the wire whose numbers this class does not declare, so they
    /// survive a read and a re-write. It is created only when the serializer calls
    /// GetExtensionObject with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
