/*
 * Declares a protobuf-net message made of nine optional fields: clan festival data, two gift
 * records, details about the gift's sender, and a hero essence amount. Message members start null,
 * strings start empty, and numbers and enums start at zero. Any member still equal to its declared
 * DefaultValue is skipped when writing, so zero, empty and null all travel as absence. A reader
 * therefore sees the same values whether the sender set those defaults or left the fields out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspOpenClanFestivalGift")]
  public partial class RspOpenClanFestivalGift : global::ProtoBuf.IExtensible
  {
    public RspOpenClanFestivalGift() {}

    /// <summary>
    /// A null record is not written, and a reader gets null back when tag 1 is absent.
    /// </summary>
    private MsgClanFestivalData _my_clan_festival_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"my_clan_festival_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgClanFestivalData my_clan_festival_data
    {
      get { return _my_clan_festival_data; }
      set { _my_clan_festival_data = value; }
    }
    /// <summary>
    /// Tags 2 and 3 share the MsgUserGift type, so only the tag number separates the two gifts in
    /// the stream. Either may be null independently of the other.
    /// </summary>
    private MsgUserGift _reward_gift = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserGift reward_gift
    {
      get { return _reward_gift; }
      set { _reward_gift = value; }
    }
    private MsgUserGift _hero_essence_reward_gift = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_essence_reward_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserGift hero_essence_reward_gift
    {
      get { return _hero_essence_reward_gift; }
      set { _hero_essence_reward_gift = value; }
    }
    /// <summary>
    /// Written as an unsigned varint under TwosComplement. A value of 0 equals the default and is
    /// not written at all, so a reader seeing 0 cannot tell whether it was set.
    /// </summary>
    private uint _gift_sender_user_profile_icon_uid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gift_sender_user_profile_icon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift_sender_user_profile_icon_uid
    {
      get { return _gift_sender_user_profile_icon_uid; }
      set { _gift_sender_user_profile_icon_uid = value; }
    }
    /// <summary>
    /// Enum members are written as their underlying integer in varint form. The value equal to
    /// default(UserCharType), which is zero, is omitted like any other default.
    /// </summary>
    private UserCharType _gift_sender_char_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gift_sender_char_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(UserCharType))]
    public UserCharType gift_sender_char_type
    {
      get { return _gift_sender_char_type; }
      set { _gift_sender_char_type = value; }
    }
    /// <summary>
    /// Follows the same zero-is-absent rule as tag 5, but with its own enum type.
    /// </summary>
    private UserCharSkinType _gift_sender_skin_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gift_sender_skin_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(UserCharSkinType))]
    public UserCharSkinType gift_sender_skin_type
    {
      get { return _gift_sender_skin_type; }
      set { _gift_sender_skin_type = value; }
    }
    /// <summary>
    /// Starts as the empty string rather than null, so decoding a message without tag 7 yields an
    /// empty name. The setter stores whatever it is given, null included.
    /// </summary>
    private string _gift_sender_name = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gift_sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gift_sender_name
    {
      get { return _gift_sender_name; }
      set { _gift_sender_name = value; }
    }
    private string _gift_sender_hello_message = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gift_sender_hello_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gift_sender_hello_message
    {
      get { return _gift_sender_hello_message; }
      set { _gift_sender_hello_message = value; }
    }
    /// <summary>
    /// Tag 9 is the highest used here. A new field needs a fresh number, since reusing 1 to 9 would
    /// make older peers read the new data into an existing member.
    /// </summary>
    private uint _get_hero_essence_amount;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"get_hero_essence_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint get_hero_essence_amount
    {
      get { return _get_hero_essence_amount; }
      set { _get_hero_essence_amount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
