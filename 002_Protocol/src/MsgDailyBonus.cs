/*
 * Describes a daily bonus table as a protobuf-net message: a uid, a MsgDailyBonusType and an
 * ordered list of MsgDailyBonusItem entries. Each item gives a day number, a show type of normal
 * or special, and its reward data as a MsgReward, a MsgUserMonster, a MsgUidAndAmount and an item
 * type, any of which may be absent. Both nested enums start at 1. Because of this, every enum
 * field has an initializer that matches its DefaultValue, and a missing enum field reads back as
 * that initializer rather than as 0.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDailyBonus")]
  public partial class MsgDailyBonus : global::ProtoBuf.IExtensible
  {
    public MsgDailyBonus() {}


    [global::ProtoBuf.ProtoContract(Name=@"MsgDailyBonusType")]
    public enum MsgDailyBonusType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=1)]
      NORMAL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"NEW_USER", Value=2)]
      NEW_USER = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"RETURN_USER", Value=3)]
      RETURN_USER = 3
    }

    [global::ProtoBuf.ProtoContract(Name=@"MsgDailyBonusItemShowType")]
    public enum MsgDailyBonusItemShowType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"DAILY_BONUS_ITEM_SHOW_NORMAL", Value=1)]
      DAILY_BONUS_ITEM_SHOW_NORMAL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"DAILY_BONUS_ITEM_SHOW_SPECIAL", Value=2)]
      DAILY_BONUS_ITEM_SHOW_SPECIAL = 2
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDailyBonusItem")]
    public partial class MsgDailyBonusItem : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// MsgDailyBonusItem is one entry of bonus_items; its day number is carried in the day field
      /// and does not depend on its index in the list.
      /// </summary>
      public MsgDailyBonusItem() {}


      /// <summary>
      /// day is a fixed32 value under tag 1 and is left out on write when it is 0.
      /// </summary>
      private uint _day;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint day
      {
        get { return _day; }
        set { _day = value; }
      }

      private MsgReward _reward;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public MsgReward reward
      {
        get { return _reward; }
        set { _reward = value; }
      }

      /// <summary>
      /// DAILY_BONUS_ITEM_SHOW_NORMAL (1) appears in both the initializer and the DefaultValue. The
      /// two must agree; otherwise an omitted field and a written default would read back
      /// differently.
      /// </summary>
      private MsgDailyBonus.MsgDailyBonusItemShowType _show_type = MsgDailyBonus.MsgDailyBonusItemShowType.DAILY_BONUS_ITEM_SHOW_NORMAL;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"show_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(MsgDailyBonus.MsgDailyBonusItemShowType.DAILY_BONUS_ITEM_SHOW_NORMAL)]
      public MsgDailyBonus.MsgDailyBonusItemShowType show_type
      {
        get { return _show_type; }
        set { _show_type = value; }
      }

      /// <summary>
      /// Stays null unless the sender filled tag 4; the explicit null initializer matches
      /// DefaultValue(null).
      /// </summary>
      private MsgUserMonster _instant_monster_meta = null;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instant_monster_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public MsgUserMonster instant_monster_meta
      {
        get { return _instant_monster_meta; }
        set { _instant_monster_meta = value; }
      }

      private MsgUidAndAmount _uid_data = null;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uid_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public MsgUidAndAmount uid_data
      {
        get { return _uid_data; }
        set { _uid_data = value; }
      }
      /// <summary>
      /// IT_Gem is both the initial value and the default, so an item whose item_type is IT_Gem is
      /// written without tag 6, and a reader that sees no tag 6 gets IT_Gem back.
      /// </summary>
      private MsgShopItem.ItemType _item_type = MsgShopItem.ItemType.IT_Gem;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(MsgShopItem.ItemType.IT_Gem)]
      public MsgShopItem.ItemType item_type
      {
        get { return _item_type; }
        set { _item_type = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// NORMAL = 1 is both the initializer and the DefaultValue, so a table of type NORMAL writes no
    /// tag 2, and a message without tag 2 reads back as NORMAL.
    /// </summary>
    private MsgDailyBonus.MsgDailyBonusType _type = MsgDailyBonus.MsgDailyBonusType.NORMAL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgDailyBonus.MsgDailyBonusType.NORMAL)]
    public MsgDailyBonus.MsgDailyBonusType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Items keep the order in which they were received; this class neither sorts them by day nor
    /// merges two items that share a day.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgDailyBonus.MsgDailyBonusItem> _bonus_items = new global::System.Collections.Generic.List<MsgDailyBonus.MsgDailyBonusItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"bonus_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgDailyBonus.MsgDailyBonusItem> bonus_items
    {
      get { return _bonus_items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
