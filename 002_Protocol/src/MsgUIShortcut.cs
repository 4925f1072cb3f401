/*
 * Describes a UI shortcut target for protobuf-net: a Place, an id, a stage difficulty and a shop
 * place. All three enum fields are varints with initializers matching their DefaultValue. A
 * shortcut to Place_Lobby_Gallery, SDT_EASY and Shop_Place_SpecialPackage therefore writes only a
 * non-zero uid. The nested Place and ShopPlace enums are declared after the fields, and that order
 * has no effect on serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUIShortcut")]
  public partial class MsgUIShortcut : global::ProtoBuf.IExtensible
  {
    public MsgUIShortcut() {}

    /// <summary>
    /// Place starts at 1, so without this initializer a new instance would hold 0, which is not a
    /// member.
    /// </summary>
    private Place _place = Place.Place_Lobby_Gallery;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Place.Place_Lobby_Gallery)]
    public Place place
    {
      get { return _place; }
      set { _place = value; }
    }

    private uint _uid;
    /// <summary>
    /// uid is stored without any check against place; which ids are valid is left to the code that
    /// reads the shortcut.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private StageDifficultyType _stage_difficulty_type = StageDifficultyType.SDT_EASY;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stage_difficulty_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(StageDifficultyType.SDT_EASY)]
    public StageDifficultyType stage_difficulty_type
    {
      get { return _stage_difficulty_type; }
      set { _stage_difficulty_type = value; }
    }

    private ShopPlace _shop_place = ShopPlace.Shop_Place_SpecialPackage;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shop_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ShopPlace.Shop_Place_SpecialPackage)]
    public ShopPlace shop_place
    {
      get { return _shop_place; }
      set { _shop_place = value; }
    }

    /// <summary>
    /// Values 1 to 10 are the wire contract. New places must take new numbers, because a renumbered
    /// value would be read as a different place by older peers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Place")]
    public enum Place
    {
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_Gallery", Value=1)]
      Place_Lobby_Gallery = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_Gacha", Value=2)]
      Place_Lobby_Gacha = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_Shop", Value=3)]
      Place_Lobby_Shop = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_SuperEvolution", Value=4)]
      Place_Lobby_SuperEvolution = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_Revival", Value=5)]
      Place_Lobby_Revival = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_Festival", Value=6)]
      Place_Lobby_Festival = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_CaptureFestival", Value=7)]
      Place_Lobby_CaptureFestival = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_Stage", Value=8)]
      Place_Lobby_Stage = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_StageDungeon", Value=9)]
      Place_Lobby_StageDungeon = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"Place_Lobby_StageDungeonGM", Value=10)]
      Place_Lobby_StageDungeonGM = 10
    }

    /// <summary>
    /// Only two shop places exist, and the field defaults to the first, so a shortcut that never
    /// sets shop_place sends no tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ShopPlace")]
    public enum ShopPlace
    {
      [global::ProtoBuf.ProtoEnum(Name=@"Shop_Place_SpecialPackage", Value=1)]
      Shop_Place_SpecialPackage = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"Shop_Place_CashShop", Value=2)]
      Shop_Place_CashShop = 2
    }


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
