/*
 * Describes one item as a protobuf-net message. On the wire each property is known only by its tag
 * number (1 to 20), not by its name. Serializing leaves out any scalar equal to its DefaultValue
 * and any null sub-message, and writes each food_datas entry as a separate field 14. Deserializing
 * assigns only the fields it finds, so absent ones keep their initializer values. Tags this class
 * does not declare are kept in the extension object and written back on the next serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItem")]
  public partial class MsgItem : global::ProtoBuf.IExtensible
  {
    public MsgItem() {}


    /// <summary>
    /// The number written on the wire is the ProtoEnum Value, so SUPREME always travels as 3.
    /// Renaming the member leaves the wire form unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BeyondStoneGrade")]
    public enum BeyondStoneGrade
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SUPREME", Value=3)]
      SUPREME = 3
    }

    /// <summary>
    /// Each member's ProtoEnum Value is the number sent on the wire. Changing or reusing a number
    /// changes what the other side reads, so existing numbers must stay fixed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemType")]
    public enum ItemType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM", Value=1)]
      ITEM = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"MATERIAL", Value=2)]
      MATERIAL = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"STONE", Value=3)]
      STONE = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"BEYOND_STONE", Value=4)]
      BEYOND_STONE = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_TYPE_BEYOND_STONE", Value=5)]
      ITEM_TYPE_BEYOND_STONE = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"SUPER_STONE", Value=6)]
      SUPER_STONE = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"SUPER_STUFF", Value=7)]
      SUPER_STUFF = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"SUPER_EXP", Value=8)]
      SUPER_EXP = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"EXP", Value=9)]
      EXP = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_EXP", Value=10)]
      EQUIP_EXP = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"FOOD", Value=11)]
      FOOD = 11,
      /// <summary>
      /// Food (12) differs from FOOD (11) only by letter case. They are separate members with
      /// separate wire numbers, so code comparing type must name the exact one.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"Food", Value=12)]
      Food = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"BasicFood", Value=13)]
      BasicFood = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"FOOD_STATUS", Value=14)]
      FOOD_STATUS = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_TYPE_FOOD", Value=15)]
      ITEM_TYPE_FOOD = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_TYPE_FOOD_R", Value=16)]
      ITEM_TYPE_FOOD_R = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_TYPE_FOOD_SR", Value=17)]
      ITEM_TYPE_FOOD_SR = 17,
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_TYPE_SNACK", Value=18)]
      ITEM_TYPE_SNACK = 18,
      [global::ProtoBuf.ProtoEnum(Name=@"EGG", Value=19)]
      EGG = 19,
      [global::ProtoBuf.ProtoEnum(Name=@"ItemTypeMonsterEgg", Value=20)]
      ItemTypeMonsterEgg = 20,
      [global::ProtoBuf.ProtoEnum(Name=@"EVOLUTION", Value=21)]
      EVOLUTION = 21,
      [global::ProtoBuf.ProtoEnum(Name=@"EVOLUTION_ITEM", Value=22)]
      EVOLUTION_ITEM = 22,
      [global::ProtoBuf.ProtoEnum(Name=@"ELEMENT", Value=23)]
      ELEMENT = 23,
      [global::ProtoBuf.ProtoEnum(Name=@"ENERGY", Value=24)]
      ENERGY = 24,
      [global::ProtoBuf.ProtoEnum(Name=@"COIN", Value=25)]
      COIN = 25,
      [global::ProtoBuf.ProtoEnum(Name=@"GASHA", Value=26)]
      GASHA = 26,
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_USE", Value=27)]
      ITEM_USE = 27,
      [global::ProtoBuf.ProtoEnum(Name=@"MAPSEARCH_LUCKY_ITEM", Value=28)]
      MAPSEARCH_LUCKY_ITEM = 28,
      [global::ProtoBuf.ProtoEnum(Name=@"MONSTER_EQUIP", Value=29)]
      MONSTER_EQUIP = 29,
      [global::ProtoBuf.ProtoEnum(Name=@"Equip_Head", Value=30)]
      Equip_Head = 30,
      [global::ProtoBuf.ProtoEnum(Name=@"Equip_Body", Value=31)]
      Equip_Body = 31,
      [global::ProtoBuf.ProtoEnum(Name=@"Equip_Acc", Value=32)]
      Equip_Acc = 32,
      [global::ProtoBuf.ProtoEnum(Name=@"POTION", Value=33)]
      POTION = 33,
      [global::ProtoBuf.ProtoEnum(Name=@"RUNE_SLOT", Value=34)]
      RUNE_SLOT = 34,
      [global::ProtoBuf.ProtoEnum(Name=@"SUMMON", Value=35)]
      SUMMON = 35,
      [global::ProtoBuf.ProtoEnum(Name=@"SUMMON_EQUIP", Value=36)]
      SUMMON_EQUIP = 36,
      [global::ProtoBuf.ProtoEnum(Name=@"SUMMON_POWDER", Value=37)]
      SUMMON_POWDER = 37,
      [global::ProtoBuf.ProtoEnum(Name=@"TROPHY", Value=38)]
      TROPHY = 38
    }

    /// <summary>
    /// FixedSize stores this uint as four bytes whatever its value. A uid of 5 still costs four
    /// bytes, while a value of 2^28 or more saves one byte compared with a varint. The other side
    /// must read tag 1 with the same encoding.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// name and desc are numbers, not text. They are sent in the same fixed four-byte form as uid.
    /// </summary>
    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    private uint _desc;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    /// <summary>
    /// The field starts non-null, so readers need no null check unless a caller has assigned null
    /// through the setter.
    /// </summary>
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    /// <summary>
    /// The initializer and DefaultValue both name ITEM. An ITEM item therefore writes no field 5,
    /// and a message without field 5 reads back as ITEM. The two must stay equal: if they differed,
    /// a value matching DefaultValue would be skipped on write yet come back as the initializer on
    /// read. TwosComplement sends the enum number as a varint, so STONE goes out as 3.
    /// </summary>
    private MsgItem.ItemType _type = MsgItem.ItemType.ITEM;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgItem.ItemType.ITEM)]
    public MsgItem.ItemType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private uint _grade;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    private uint _random_uid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"random_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint random_uid
    {
      get { return _random_uid; }
      set { _random_uid = value; }
    }

    /// <summary>
    /// Typed by MonsterElementType. ME_None is both the initializer and the default, so leaving the
    /// field unset writes no field 8.
    /// </summary>
    private MonsterElementType _beyond_stone_data = MonsterElementType.ME_None;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"beyond_stone_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterElementType.ME_None)]
    public MonsterElementType beyond_stone_data
    {
      get { return _beyond_stone_data; }
      set { _beyond_stone_data = value; }
    }

    /// <summary>
    /// Sub-messages 9 to 13, 16 and 18 to 20 start null and are written only once assigned. After
    /// reading, each stays null unless its tag was present, so callers must null-check before use.
    /// </summary>
    private MsgPrice _sell_price;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }

    private MsgItemTypeHeroEssence _hero_essence;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hero_essence", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgItemTypeHeroEssence hero_essence
    {
      get { return _hero_essence; }
      set { _hero_essence = value; }
    }

    private MsgItemTypeBooster _booster;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"booster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgItemTypeBooster booster
    {
      get { return _booster; }
      set { _booster = value; }
    }

    private MsgItemTypeSuperStone _super_stone_data;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"super_stone_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgItemTypeSuperStone super_stone_data
    {
      get { return _super_stone_data; }
      set { _super_stone_data = value; }
    }

    private MsgItemTypeMapSearchLuckyItem _mapsearch_lucky_item_data;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"mapsearch_lucky_item_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgItemTypeMapSearchLuckyItem mapsearch_lucky_item_data
    {
      get { return _mapsearch_lucky_item_data; }
      set { _mapsearch_lucky_item_data = value; }
    }

    /// <summary>
    /// The list has no setter; protobuf-net fills it by adding each field 14 occurrence in wire
    /// order. Merging into an instance that already holds entries appends to them. An empty list
    /// writes nothing and reads back empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgItemTypeFood> _food_datas = new global::System.Collections.Generic.List<MsgItemTypeFood>();
    [global::ProtoBuf.ProtoMember(14, Name=@"food_datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgItemTypeFood> food_datas
    {
      get { return _food_datas; }
    }

    /// <summary>
    /// A float is always four bytes on the wire, and FixedSize matches that. Because 0 is the
    /// default, a value of 0 is not written.
    /// </summary>
    private float _v_float;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"v_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float v_float
    {
      get { return _v_float; }
      set { _v_float = value; }
    }

    private MsgUidAndAmount _require_amount = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"require_amount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUidAndAmount require_amount
    {
      get { return _require_amount; }
      set { _require_amount = value; }
    }

    /// <summary>
    /// Unlike the fixed-size uints, increase_exp is a varint (TwosComplement). For example, 100
    /// takes one byte, 300 takes two, and 2^28 or more takes five. Switching it to FixedSize would
    /// change its wire type, and the other side would misread tag 17.
    /// </summary>
    private uint _increase_exp;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"increase_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint increase_exp
    {
      get { return _increase_exp; }
      set { _increase_exp = value; }
    }

    /// <summary>
    /// meta carries a MsgItemTypeMonsterEgg under tag 18. Code refers to it by the name meta; the
    /// wire knows only the tag.
    /// </summary>
    private MsgItemTypeMonsterEgg _meta;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgItemTypeMonsterEgg meta
    {
      get { return _meta; }
      set { _meta = value; }
    }

    private MsgPrice _use_price;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"use_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice use_price
    {
      get { return _use_price; }
      set { _use_price = value; }
    }

    private MsgItemTypeStarEssence _star_essence_data;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"star_essence_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgItemTypeStarEssence star_essence_data
    {
      get { return _star_essence_data; }
      set { _star_essence_data = value; }
    }

    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. GetExtensionObject
    /// creates it only when createIfMissing is true. Newer tags therefore survive a read-then-write
    /// cycle.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
