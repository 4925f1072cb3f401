/*
 * Describes one gift waiting for a user: what kind it is and which content it names, how many, who
 * sent it and how, a template number or custom text, an expiry value, optional extra data for an
 * instant monster, and a promise number. Two nested enums give the gift and sender kinds, and a
 * nested message carries the instant monster's stat weight. Each property stores exactly what it
 * is given. Fields equal to their default are not written, so an absent gift_type reads as NONE
 * and an absent sender_type reads as System.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserGift")]
  public partial class MsgUserGift : global::ProtoBuf.IExtensible
  {
    public MsgUserGift() {}

    private ulong _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The value is the number from GiftType, sent as a varint. A gift with no type set reads as
    /// NONE (0), because 0 is both the enum default and the skipped value.
    /// </summary>
    private MsgUserGift.GiftType _gift_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgUserGift.GiftType))]
    public MsgUserGift.GiftType gift_type
    {
      get { return _gift_type; }
      set { _gift_type = value; }
    }
    private uint _gift_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gift_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift_uid
    {
      get { return _gift_uid; }
      set { _gift_uid = value; }
    }
    /// <summary>
    /// The amount is an unsigned varint, so it is never negative, and an amount of 0 is not
    /// written.
    /// </summary>
    private uint _gift_amount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gift_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift_amount
    {
      get { return _gift_amount; }
      set { _gift_amount = value; }
    }
    /// <summary>
    /// The value defaults to System (0), which SENDER also names. A gift whose sender field is
    /// absent therefore reads as sent by the system.
    /// </summary>
    private MsgUserGift.GiftSenderType _sender_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sender_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(MsgUserGift.GiftSenderType))]
    public MsgUserGift.GiftSenderType sender_type
    {
      get { return _sender_type; }
      set { _sender_type = value; }
    }
    /// <summary>
    /// Kept as given for every sender type. This class does not clear it for system gifts.
    /// </summary>
    private ulong _sender_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong sender_id
    {
      get { return _sender_id; }
      set { _sender_id = value; }
    }
    private uint _msg_template;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"msg_template", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint msg_template
    {
      get { return _msg_template; }
      set { _msg_template = value; }
    }
    /// <summary>
    /// Starts as an empty string, and an empty string is not written. A reader of a message without
    /// field 8 gets "" and not null.
    /// </summary>
    private string _custom_msg = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"custom_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string custom_msg
    {
      get { return _custom_msg; }
      set { _custom_msg = value; }
    }
    /// <summary>
    /// Written as a varint, so size grows with the value. This class does not compare it with any
    /// clock.
    /// </summary>
    private ulong _expire_date;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"expire_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong expire_date
    {
      get { return _expire_date; }
      set { _expire_date = value; }
    }
    /// <summary>
    /// Null by default and left null when field 10 is absent. Nothing here ties its presence to
    /// gift_type being INSTANT_MONSTER, so readers must check for null.
    /// </summary>
    private MsgUserGift.MsgUserGiftInstantMonsterMeta _instant_monster_meta = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"instant_monster_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserGift.MsgUserGiftInstantMonsterMeta instant_monster_meta
    {
      get { return _instant_monster_meta; }
      set { _instant_monster_meta = value; }
    }

    /// <summary>
    /// The tag number 11 belongs to this message only. MsgUserMonster uses tag 35 for its own
    /// promise_uid.
    /// </summary>
    private uint _promise_uid;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"promise_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint promise_uid
    {
      get { return _promise_uid; }
      set { _promise_uid = value; }
    }
    /// <summary>What a gift of a monster that is made on receipt gives: the monster's stat weight.</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserGiftInstantMonsterMeta")]
    public partial class MsgUserGiftInstantMonsterMeta : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The serializer calls this parameterless constructor when it creates the nested message
      /// while reading field 10.
      /// </summary>
      public MsgUserGiftInstantMonsterMeta() {}

      /// <summary>
      /// The enum's zero value is the default and is not written. A meta object with that weight is
      /// sent as an empty nested message.
      /// </summary>
      private MonsterStatWeightType _stat_weight_type;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stat_weight_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(MonsterStatWeightType))]
      public MonsterStatWeightType stat_weight_type
      {
        get { return _stat_weight_type; }
        set { _stat_weight_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The numbers are what travels on the wire, and the names serve only the code. INSTANT_MONSTER
    /// and InstantMonster are both 2, so they compare equal, and a C# switch may list only one of
    /// them as a case label.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GiftType")]
    public enum GiftType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"MONSTER", Value=1)]
      MONSTER = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"INSTANT_MONSTER", Value=2)]
      INSTANT_MONSTER = 2,
      // the same gift under the name the gift box's monster tab reads
      [global::ProtoBuf.ProtoEnum(Name=@"InstantMonster", Value=2)]
      InstantMonster = INSTANT_MONSTER,
      /// <summary>
      /// The values jump from 2 to 4 here, so adding a kind means choosing a number that is not yet
      /// used.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"InstantEgg", Value=4)]
      InstantEgg = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"CUSTOM_MONSTER", Value=5)]
      CUSTOM_MONSTER = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"DeliveryRandomMonsterSkillBook", Value=6)]
      DeliveryRandomMonsterSkillBook = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"DeliveryRandomSuperStoneStuff", Value=7)]
      DeliveryRandomSuperStoneStuff = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"DeliveryRuneBox", Value=8)]
      DeliveryRuneBox = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"WALLET_BALL", Value=9)]
      WALLET_BALL = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"WALLET_FILD", Value=10)]
      WALLET_FILD = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"WALLET_FOOD", Value=11)]
      WALLET_FOOD = 11,
    }
    /// <summary>
    /// USER equals Friend (1) and SENDER equals System (0). Any test such as sender_type == SENDER
    /// is the same test as sender_type == System.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GiftSenderType")]
    public enum GiftSenderType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"System", Value=0)]
      System = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"Friend", Value=1)]
      Friend = 1,
      // the friend's gift under the name the gift item reads
      USER = Friend,
      // the game's gift under the name the gift item and the system panel read
      SENDER = System,
    }

    /// <summary>
    /// Keeps wire fields this class does not declare, so they are written back out. It is created
    /// on demand through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
