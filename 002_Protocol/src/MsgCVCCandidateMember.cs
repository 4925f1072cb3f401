/*
 * Describes one clan member offered as a candidate: a nested MsgUserClanMember record, a pickable
 * flag and two earlier-result numbers, serialized by protobuf-net under tags 1 to 4.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCVCCandidateMember")]
  public partial class MsgCVCCandidateMember : global::ProtoBuf.IExtensible
  {
    public MsgCVCCandidateMember() {}

    /// <summary>
    /// Nested message at tag 1. It stays null when the sender omits it, so readers must check it
    /// before touching its members, and a null value is not written.
    /// </summary>
    private MsgUserClanMember _clan_member_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clan_member_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserClanMember clan_member_data
    {
      get { return _clan_member_data; }
      set { _clan_member_data = value; }
    }
    private bool _pickable;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pickable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool pickable
    {
      get { return _pickable; }
      set { _pickable = value; }
    }
    /// <summary>
    /// Unsigned varint; a zero value is skipped on write.
    /// </summary>
    private uint _last_arena_winning_point;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_arena_winning_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_arena_winning_point
    {
      get { return _last_arena_winning_point; }
      set { _last_arena_winning_point = value; }
    }
    /// <summary>
    /// Signed 64-bit plain varint, not zigzag. A negative score such as -1 is sign-extended and
    /// takes ten bytes, while 0 is omitted.
    /// </summary>
    private long _last_season_score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long last_season_score
    {
      get { return _last_season_score; }
      set { _last_season_score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
