/*
 * Describes one monster costume as a protobuf-net message: uid, name and desc3 as uints, resource
 * and texture strings, a nested price, a mark from MsgShopItem.MarkType, three ulong time fields
 * and four stat_buff uints. The uints go as fixed32, and the ulong times and the mark go as
 * varints. Fields at their default are not written. price has no initializer and stays null until
 * it is set or read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterCostume")]
  public partial class MsgMonsterCostume : global::ProtoBuf.IExtensible
  {
    public MsgMonsterCostume() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// costume_name is a uint and not text; it is written as fixed32 with key 0x15 and is omitted
    /// when it is zero.
    /// </summary>
    private uint _costume_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"costume_name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costume_name
    {
      get { return _costume_name; }
      set { _costume_name = value; }
    }

    private string _base_resource_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"base_resource_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string base_resource_name
    {
      get { return _base_resource_name; }
      set { _base_resource_name = value; }
    }

    /// <summary>
    /// The spelling stands as it is in both the property and the schema Name; the wire uses only
    /// field number 4, so the C# name can change but the number cannot.
    /// </summary>
    private uint _base_resource_spieces;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"base_resource_spieces", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint base_resource_spieces
    {
      get { return _base_resource_spieces; }
      set { _base_resource_spieces = value; }
    }

    private string _texture_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"texture_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string texture_name
    {
      get { return _texture_name; }
      set { _texture_name = value; }
    }

    private string _base_texture_name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"base_texture_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string base_texture_name
    {
      get { return _base_texture_name; }
      set { _base_texture_name = value; }
    }

    /// <summary>
    /// This field has no initializer, unlike MsgMonsterBeyond's explicit null, but a reference
    /// field starts null anyway, so both behave the same: null is not written and reads back as
    /// null.
    /// </summary>
    private MsgPrice _price;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// MT_Common is both the starting value and the DefaultValue, so a common mark costs no bytes;
    /// any other mark is sent as its number in a varint under key 0x40.
    /// </summary>
    private MsgShopItem.MarkType _mark = MsgShopItem.MarkType.MT_Common;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mark", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgShopItem.MarkType.MT_Common)]
    public MsgShopItem.MarkType mark
    {
      get { return _mark; }
      set { _mark = value; }
    }

    /// <summary>
    /// The three ulong times are varints, so 1,000,000 takes three bytes; zero is the default and
    /// is not sent, and a reader gets 0 for any time the sender left unset.
    /// </summary>
    private ulong _release_date;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"release_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong release_date
    {
      get { return _release_date; }
      set { _release_date = value; }
    }

    private ulong _event_start_date;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"event_start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong event_start_date
    {
      get { return _event_start_date; }
      set { _event_start_date = value; }
    }

    private ulong _event_end_date;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"event_end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong event_end_date
    {
      get { return _event_end_date; }
      set { _event_end_date = value; }
    }

    private uint _desc3;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"desc3", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc3
    {
      get { return _desc3; }
      set { _desc3 = value; }
    }

    /// <summary>
    /// The four stat_buff values are fixed32 fields 13–16. Fields 13–15 use a one-byte key and
    /// field 16 a two-byte key (133), so all four set cost 5 + 5 + 5 + 6 = 21 bytes.
    /// </summary>
    private uint _stat_buff_hp;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"stat_buff_hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stat_buff_hp
    {
      get { return _stat_buff_hp; }
      set { _stat_buff_hp = value; }
    }

    private uint _stat_buff_attack;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"stat_buff_attack", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stat_buff_attack
    {
      get { return _stat_buff_attack; }
      set { _stat_buff_attack = value; }
    }

    private uint _stat_buff_defence;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"stat_buff_defence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stat_buff_defence
    {
      get { return _stat_buff_defence; }
      set { _stat_buff_defence = value; }
    }

    private uint _stat_buff_heal;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"stat_buff_heal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stat_buff_heal
    {
      get { return _stat_buff_heal; }
      set { _stat_buff_heal = value; }
    }

    /// <summary>
    /// Keeps undeclared fields so that a costume which is read and written again carries them
    /// through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
