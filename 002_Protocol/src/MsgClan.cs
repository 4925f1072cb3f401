/*
 * Carries a clan's summary for protobuf-net under tags 1 through 14: timezone, coin, emblem, name
 * and id, season state, three free-text strings, apprentice and member counts, a banned flag, a
 * public_key string and a festival message. Strings start as empty rather than null and are left
 * off the wire when empty, so a reader always gets non-null text. Numeric and bool fields at their
 * defaults are also skipped, so a clan with zero coin looks the same as one whose sender never set
 * coin.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClan")]
  public partial class MsgClan : global::ProtoBuf.IExtensible
  {
    public MsgClan() {}

    /// <summary>
    /// Signed varint without zigzag: a timezone of -3 occupies ten bytes, while +3 takes one byte.
    /// </summary>
    private int _timezone;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timezone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timezone
    {
      get { return _timezone; }
      set { _timezone = value; }
    }

    /// <summary>
    /// A coin value of 0 is omitted; a value of 200 takes two bytes.
    /// </summary>
    private uint _coin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    /// <summary>
    /// Sent as a varint here, while MsgClanListData and MsgCVCPhaseHistory send emblem_id as
    /// FixedSize, so the same emblem number is encoded differently per message.
    /// </summary>
    private uint _emblem_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"emblem_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint emblem_id
    {
      get { return _emblem_id; }
      set { _emblem_id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private ulong _clan_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"clan_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong clan_id
    {
      get { return _clan_id; }
      set { _clan_id = value; }
    }
    /// <summary>
    /// The enum is sent as its integer value by varint at tag 6.
    /// </summary>
    private CVCSeasonState _cvc_season_state;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cvc_season_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(CVCSeasonState.PHASE_RESULT)]
    public CVCSeasonState cvc_season_state
    {
      get { return _cvc_season_state; }
      set { _cvc_season_state = value; }
    }
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private string _comment = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string comment
    {
      get { return _comment; }
      set { _comment = value; }
    }
    private string _chatting_notice = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"chatting_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chatting_notice
    {
      get { return _chatting_notice; }
      set { _chatting_notice = value; }
    }
    /// <summary>
    /// apprentice_count (tag 10) and member_count (tag 12) are independent values; nothing here
    /// keeps one within the other.
    /// </summary>
    private uint _apprentice_count;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"apprentice_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint apprentice_count
    {
      get { return _apprentice_count; }
      set { _apprentice_count = value; }
    }
    /// <summary>
    /// Sent as a one-byte varint; only true is written.
    /// </summary>
    private bool _is_banned;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_banned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_banned
    {
      get { return _is_banned; }
      set { _is_banned = value; }
    }
    private uint _member_count;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint member_count
    {
      get { return _member_count; }
      set { _member_count = value; }
    }
    /// <summary>
    /// Plain string at tag 13, written as length-prefixed UTF-8 like the other strings.
    /// </summary>
    private string _public_key = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"public_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string public_key
    {
      get { return _public_key; }
      set { _public_key = value; }
    }
    /// <summary>
    /// This is the highest tag in the message. Any new field needs an unused number such as 15,
    /// since reusing a tag changes how existing data is read.
    /// </summary>
    private string _clan_festival_message = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"clan_festival_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clan_festival_message
    {
      get { return _clan_festival_message; }
      set { _clan_festival_message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
