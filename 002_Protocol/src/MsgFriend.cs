/*
 * Describes one friend entry sent over protobuf. It holds the user id, name, level, last login
 * value, state, character and skin types and profile icon. It also describes a representative
 * monster by id, uid, grade, type, level and a count. Every numeric and enum field is a varint, so
 * small values cost one or two bytes, and each field is dropped on write when it equals its
 * default. Enum fields start at their type's zero value, which is also what a reader sees when the
 * tag is absent.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFriend")]
  public partial class MsgFriend : global::ProtoBuf.IExtensible
  {
    public MsgFriend() {}


    /// <summary>
    /// Starts at default(MonsterGrade), the zero value, which is also the value left out on write.
    /// </summary>
    private MonsterGrade _repr_monster_grade;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"repr_monster_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterGrade))]
    public MonsterGrade repr_monster_grade
    {
      get { return _repr_monster_grade; }
      set { _repr_monster_grade = value; }
    }
    /// <summary>
    /// Follows the same zero-default rule as repr_monster_grade, at tag 2.
    /// </summary>
    private MonsterStatWeightType _repr_monster_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"repr_monster_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MonsterStatWeightType))]
    public MonsterStatWeightType repr_monster_type
    {
      get { return _repr_monster_type; }
      set { _repr_monster_type = value; }
    }
    /// <summary>
    /// A varint: level 60 takes one byte and level 200 takes two. A level of 0 is not sent.
    /// </summary>
    private uint _repr_monster_lev;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"repr_monster_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint repr_monster_lev
    {
      get { return _repr_monster_lev; }
      set { _repr_monster_lev = value; }
    }
    /// <summary>
    /// A varint count at tag 4. A count of 0 is not sent.
    /// </summary>
    private uint _repr_monster_pasted_count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"repr_monster_pasted_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint repr_monster_pasted_count
    {
      get { return _repr_monster_pasted_count; }
      set { _repr_monster_pasted_count = value; }
    }
    /// <summary>
    /// An unsigned varint, so values at or above 2^63 take ten bytes. A value of 0 is omitted.
    /// </summary>
    private ulong _last_login;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong last_login
    {
      get { return _last_login; }
      set { _last_login = value; }
    }
    /// <summary>
    /// Empty by default and not written while empty. Strings go out as UTF-8 with a length prefix.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// A varint ulong at tag 7. A user id of 0 cannot be told apart from an absent one.
    /// </summary>
    private ulong _user_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// A ulong at tag 8, kept separate from the uint repr_monster_uid at tag 9.
    /// </summary>
    private ulong _repr_monster_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"repr_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong repr_monster_id
    {
      get { return _repr_monster_id; }
      set { _repr_monster_id = value; }
    }
    private uint _repr_monster_uid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"repr_monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint repr_monster_uid
    {
      get { return _repr_monster_uid; }
      set { _repr_monster_uid = value; }
    }
    /// <summary>
    /// A varint at tag 10. The tag still fits in one byte because 10 shifted left by 3, plus wire
    /// type 0, is 80, which is under 128.
    /// </summary>
    private uint _user_profile_icon_uid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"user_profile_icon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint user_profile_icon_uid
    {
      get { return _user_profile_icon_uid; }
      set { _user_profile_icon_uid = value; }
    }
    /// <summary>
    /// Written as the enum's numeric varint, starting from the zero value.
    /// </summary>
    private UserCharType _char_type;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"char_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(UserCharType))]
    public UserCharType char_type
    {
      get { return _char_type; }
      set { _char_type = value; }
    }
    private UserCharSkinType _skin_type;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"skin_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(UserCharSkinType))]
    public UserCharSkinType skin_type
    {
      get { return _skin_type; }
      set { _skin_type = value; }
    }
    /// <summary>
    /// Starts at default(FriendState). While the state has that zero value, tag 13 is absent from
    /// the stream.
    /// </summary>
    private FriendState _state;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(FriendState))]
    public FriendState state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// The player's level as a varint at tag 14, distinct from repr_monster_lev at tag 3.
    /// </summary>
    private uint _lev;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
