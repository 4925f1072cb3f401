/*
 * Describes one shop entry as a protobuf-net contract. Four nested enums name the categories,
 * goods, badges and display places. The class carries an entry's id numbers, price, where-list,
 * counters, dates and a row of optional nested sub-messages. The attributes drive all
 * serialization: each property's ProtoMember tag and DataFormat decide how it is written. Its
 * DefaultValue, together with the matching field initializer, decides when it is left out and what
 * a reader gets back. Many enum members are aliases sharing a number with another member, and
 * repeated fields are get-only lists the reader fills in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Protocol {
  #region Messages
  /// <summary>
  /// One shop entry. A scalar or string property is written only when it differs from its
  /// DefaultValue, and a sub-message only when it is non-null. An entry that sets just uid and
  /// price therefore travels as little more than tags 1 and 7. Nothing in this class ties a given
  /// meta or package slot to a given item_type, so whichever slot a reader uses needs its own null
  /// check.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MsgShopItem")]
  [global::System.Serializable]
  public class MsgShopItem : global::ProtoBuf.IExtensible {
    #region enum CategoryType
    /// <summary>
    /// Shop categories. The Value in each ProtoEnum is the integer put on the wire, so renumbering
    /// a member breaks agreement with the other side even when the C# name stays the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CategoryType")]
    public enum CategoryType {
      /// <summary>
      /// Values start at 1, so no member here is 0. An entry whose category was never sent still
      /// reads back as CT_Cash through the field initializer, not as default(CategoryType), which
      /// would be 0.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Cash", Value=1)]
      CT_Cash = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Rune", Value=2)]
      CT_Rune = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_BeyondStone", Value=3)]
      CT_BeyondStone = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Monster", Value=4)]
      CT_Monster = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Capture", Value=5)]
      CT_Capture = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_InstantGold", Value=6)]
      CT_InstantGold = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Joje", Value=7)]
      CT_Joje = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_ProfileIcon", Value=8)]
      CT_ProfileIcon = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Package", Value=9)]
      CT_Package = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_ItemBundle", Value=10)]
      CT_ItemBundle = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Crystal", Value=11)]
      CT_Crystal = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Clan", Value=12)]
      CT_Clan = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Festival", Value=13)]
      CT_Festival = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_ClanMaster", Value=14)]
      CT_ClanMaster = 14,
      /// <summary>
      /// CT_Etc is 50, set apart from the 1–17 run; stamina_re below reads the same 50.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Etc", Value=50)]
      CT_Etc = 50,
      // the same value under the name the game's scripts use
      INSTANT_BUY = CT_InstantGold,
      // the festival (event) shop's and the energy refills' items, under the names the purchase managers use
      EVENT = CT_Festival,
      /// <summary>
      /// Aliases like this have no ProtoEnum attribute and add no new number. CT_CLAN_SHOP is 12,
      /// exactly CT_Clan, so category == CT_CLAN_SHOP and category == CT_Clan are the same test.
      /// </summary>
      CT_CLAN_SHOP = CT_Clan,
      /// <summary>
      /// stamina_re is 50, so an entry in the CT_Etc category compares equal to it.
      /// </summary>
      stamina_re = CT_Etc,
      // the same values under the names the lobby's shop banners use
      PACKAGE = CT_Package,
      /// <summary>
      /// CategoryType.GEM is category 1 (CT_Cash), while ItemType.GEM is item type 1 (IT_Gem). They
      /// are separate enum types, so the equal numbers cannot be compared without a cast.
      /// </summary>
      GEM = CT_Cash,
      /// <summary>
      /// GOLD is 6, the same as INSTANT_BUY above, so two names here denote one category. A switch
      /// over category may use only one of them as a case label, because duplicate constant labels
      /// do not compile.
      /// </summary>
      GOLD = CT_InstantGold,
      /// <summary>
      /// SPECIAL is 10, CT_ItemBundle.
      /// </summary>
      SPECIAL = CT_ItemBundle,
      /// <summary>
      /// The contract name (CT_UserShip) differs from the C# name. Only the Value, 15, is written,
      /// so the bytes are the same under either name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CT_UserShip", Value=15)]
      USER_SHIP = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_MateriaSetItem", Value=16)]
      MATERIA_SET_ITEM = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"CT_Promotion", Value=17)]
      PROMOTION = 17
    }
  
    #endregion
    
    #region enum ItemType
    /// <summary>
    /// Kinds of goods an entry grants. Members are not in numeric order: 40–43 and 90–93 are
    /// declared after 82. Only the integer travels, so a reader sees 1 whether the sender used
    /// IT_Gem, GEM, CASH, CREDIT or RECHARGE. Because several names share a value, Enum.ToString
    /// and logs show just one of them, and which one is not something to rely on.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ItemType")]
    public enum ItemType {
      /// <summary>
      /// IT_Gem, 1, is also the default of item_type, so an entry that grants gems sends no
      /// item_type field at all.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Gem", Value=1)]
      IT_Gem = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Gold", Value=2)]
      IT_Gold = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Energy", Value=3)]
      IT_Energy = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ArenaTicket", Value=4)]
      IT_ArenaTicket = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Rune", Value=5)]
      IT_Rune = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_BeyondStone", Value=6)]
      IT_BeyondStone = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Monster", Value=7)]
      IT_Monster = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Gun", Value=8)]
      IT_Gun = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Bullet", Value=9)]
      IT_Bullet = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_InstantGold", Value=10)]
      IT_InstantGold = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_SoulStone", Value=11)]
      IT_SoulStone = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ProfileIcon", Value=12)]
      IT_ProfileIcon = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MonsterEgg", Value=13)]
      IT_MonsterEgg = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_InstantMonster", Value=14)]
      IT_InstantMonster = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Food", Value=15)]
      IT_Food = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MonsterPackage", Value=16)]
      IT_MonsterPackage = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_30daysPackage", Value=17)]
      IT_30daysPackage = 17,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_LevelupPackage", Value=18)]
      IT_LevelupPackage = 18,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_AdventurePackage", Value=19)]
      IT_AdventurePackage = 19,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_StarEssence", Value=20)]
      IT_StarEssence = 20,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ItemBundle", Value=21)]
      IT_ItemBundle = 21,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_PremiumPackage", Value=22)]
      IT_PremiumPackage = 22,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_DungeonTicket", Value=23)]
      IT_DungeonTicket = 23,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_RandomGem", Value=24)]
      IT_RandomGem = 24,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_RandomGold", Value=25)]
      IT_RandomGold = 25,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_EggPackage", Value=26)]
      IT_EggPackage = 26,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_RandomRune", Value=27)]
      IT_RandomRune = 27,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_NewStorage", Value=28)]
      IT_NewStorage = 28,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MonsterEggHidden", Value=29)]
      IT_MonsterEggHidden = 29,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_AdventurePackage2", Value=30)]
      IT_AdventurePackage2 = 30,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_AdventurePackage3", Value=31)]
      IT_AdventurePackage3 = 31,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_JojeShopRefresh", Value=50)]
      IT_JojeShopRefresh = 50,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_BattleContinue", Value=51)]
      IT_BattleContinue = 51,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ExtendMonsterSlot", Value=52)]
      IT_ExtendMonsterSlot = 52,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MaxExtendMonsterSlot", Value=53)]
      IT_MaxExtendMonsterSlot = 53,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_WinkyDisplay", Value=55)]
      IT_WinkyDisplay = 55,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Winky", Value=56)]
      IT_Winky = 56,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MonsterDisplay", Value=57)]
      IT_MonsterDisplay = 57,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ExtendMonsterStorage", Value=58)]
      IT_ExtendMonsterStorage = 58,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_FestivalTicket", Value=59)]
      IT_FestivalTicket = 59,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_SkillBook", Value=60)]
      IT_SkillBook = 60,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Promise_Package", Value=61)]
      IT_Promise_Package = 61,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_SuperStone", Value=62)]
      IT_SuperStone = 62,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_SuperStoneStuff", Value=63)]
      IT_SuperStoneStuff = 63,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_BoosterPackage", Value=64)]
      IT_BoosterPackage = 64,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_CostumeTicket", Value=65)]
      IT_CostumeTicket = 65,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_RandomSuperStoneStuff", Value=66)]
      IT_RandomSuperStoneStuff = 66,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ExtendRuneSlot", Value=67)]
      IT_ExtendRuneSlot = 67,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_StarterPackage", Value=68)]
      IT_StarterPackage = 68,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_JuniorPackage", Value=69)]
      IT_JuniorPackage = 69,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Costume", Value=70)]
      IT_Costume = 70,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ClanCoin", Value=71)]
      IT_ClanCoin = 71,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ClanBuff", Value=72)]
      IT_ClanBuff = 72,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ClanItem", Value=73)]
      IT_ClanItem = 73,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Equip", Value=74)]
      IT_Equip = 74,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_EquipPackage", Value=75)]
      IT_EquipPackage = 75,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_EquipLuckyStone", Value=76)]
      IT_EquipLuckyStone = 76,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MapsearchLucky", Value=77)]
      IT_MapsearchLucky = 77,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MonsterSelectTicket", Value=78)]
      IT_MonsterSelectTicket = 78,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_MaxExtendMonsterStorage", Value=79)]
      IT_MaxExtendMonsterStorage = 79,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_CaptureFestival", Value=80)]
      IT_CaptureFestival = 80,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_BattleZephy", Value=81)]
      IT_BattleZephy = 81,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_UserShip", Value=82)]
      IT_UserShip = 82,
      /// <summary>
      /// The C# name drops the IT_ prefix that the contract name keeps; the wire value is 40, and
      /// the same holds for the 41–43 members below.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IT_UseTelnezoEgg", Value=40)]
      UseTelnezoEgg = 40,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_UseLotteryEgg", Value=41)]
      UseLotteryEgg = 41,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ButNewOpen", Value=42)]
      ButNewOpen = 42,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_EggLotteryBoxReward", Value=43)]
      EggLotteryBoxReward = 43,
      // the same value under the name the game's scripts use
      MonsterEgg = IT_MonsterEgg,
      // the same value under the name the game's scripts use
      PROMISE_PACKAGE = IT_Promise_Package,
      // the same value under the name the game's scripts use
      GEM = IT_Gem,
      // the same value under the name the game's scripts use
      GOLD = IT_Gold,
      // the same value under the name the game's scripts use
      ENERGY = IT_Energy,
      // the same value under the name the game's scripts use
      ARENA_TICKET = IT_ArenaTicket,
      // gems bought with money: the cash shop, which is also the shop the instant shop opens by default
      CASH = IT_Gem,
      /// <summary>
      /// CREDIT, like CASH above and RECHARGE below, is 1. A switch over item_type can carry only
      /// one of GEM, CASH, CREDIT and RECHARGE as a case label.
      /// </summary>
      CREDIT = IT_Gem,
      // the same value under the name the game's scripts use
      STORAGE_MONSTER_SLOT = IT_ExtendMonsterStorage,
      // the gems bought with cash, and the energy refill, under the names the purchase managers use
      RECHARGE = IT_Gem,
      /// <summary>
      /// count_refill_stamina is 3, the same as ENERGY and IT_Energy.
      /// </summary>
      count_refill_stamina = IT_Energy,
      // the same value under the name the game's scripts use
      MAX_EXTEND_MONSTER_SLOT = IT_MaxExtendMonsterSlot,
      // the same value under the name the game's scripts use
      EXTEND_MONSTER_SLOT = IT_ExtendMonsterSlot,
      // the ships, the shop's products, under the name the game's scripts use
      PRODUCT = IT_UserShip,
      /// <summary>
      /// 90–93 have their own contract names and numbers, so they are distinct item types on the
      /// wire, not aliases of IT_LevelupPackage (18) or IT_StarterPackage (68).
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IT_LevelupPackage2", Value=90)]
      IT_LevelupPackage2 = 90,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_StarterPackage1", Value=91)]
      IT_StarterPackage1 = 91,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_StarterPackage2", Value=92)]
      IT_StarterPackage2 = 92,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_StarterPackage3", Value=93)]
      IT_StarterPackage3 = 93,
      // the ships, under the name the ship select panel uses
      EQUIPMENT = IT_UserShip,
      // the egg shop items, under the name the festival shop uses
      MonsterGacha = IT_MonsterEgg,
      /// <summary>
      /// The contract name carries no IT_ prefix. Its 95, and AttentionMonsterGacha's 96, are new
      /// numbers rather than aliases.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"Attention", Value=95)]
      Attention = 95,
      [global::ProtoBuf.ProtoEnum(Name=@"AttentionMonsterGacha", Value=96)]
      AttentionMonsterGacha = 96,
      // the same values under the names the package shop and the lobby's shop banners use
      SHOP_PACKAGE = IT_PremiumPackage,
      /// <summary>
      /// SHOP_ITEM_LEVELUP_PACKAGE is 18 (IT_LevelupPackage), not 90 (IT_LevelupPackage2). A check
      /// against this alias does not accept the second level-up package.
      /// </summary>
      SHOP_ITEM_LEVELUP_PACKAGE = IT_LevelupPackage,
      /// <summary>
      /// Likewise only 19. IT_AdventurePackage2 (30) and IT_AdventurePackage3 (31) do not match
      /// this alias.
      /// </summary>
      SHOP_ITEM_ADVENTURE_PACKAGE = IT_AdventurePackage,
      // the time-limited set offered once (the promise package, bought through DlgPromise_Package)
      MATERIA_TYPE_SET_ITEM_FIREWORK = IT_Promise_Package,
      /// <summary>
      /// The contract name IT_ModuleUpgrade differs from the C# name; the wire carries 97 either
      /// way.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ModuleUpgrade", Value=97)]
      MATERIA_TYPE_MODULE_UPGRADE = 97,
      // the support package sold for a period, which no stage unlocks
      [global::ProtoBuf.ProtoEnum(Name=@"IT_BoosterPackagePeriod", Value=98)]
      BOOSTER_PACKAGE_PERIOD = 98,
      // the daily bonus rewards of the contracts, under the names the contracts use
      MONSTER = IT_Monster,
      /// <summary>
      /// MONSTER and MONSTER_GRADE are both 7 (IT_Monster), so a test for either one also accepts
      /// the other.
      /// </summary>
      MONSTER_GRADE = IT_Monster,
      /// <summary>
      /// HATCH_MONSTER and INSTANT_MONSTER_GRADE are 14 (IT_InstantMonster), not 13
      /// (IT_MonsterEgg), which EGG below names.
      /// </summary>
      HATCH_MONSTER = IT_InstantMonster,
      INSTANT_MONSTER_GRADE = IT_InstantMonster,
      EGG = IT_MonsterEgg,
      FOOD = IT_Food,
      /// <summary>
      /// CURRENCY is 2, the same as GOLD in this enum. IT_InstantGold (10) stays a separate value.
      /// </summary>
      CURRENCY = IT_Gold,
      CURRENCY_ARENA_TICKET = IT_ArenaTicket,
      /// <summary>
      /// DRAGON_TICKET is 23, IT_DungeonTicket.
      /// </summary>
      DRAGON_TICKET = IT_DungeonTicket,
      /// <summary>
      /// ITEM is a new number, 99, with the contract name IT_Item.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Item", Value=99)]
      ITEM = 99,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_ArenaPoint", Value=100)]
      ARENA_POINT = 100,
      /// <summary>
      /// An alias can point at another C# name instead of an IT_ member; this one resolves to 100.
      /// </summary>
      CURRENCY_ARENA_POINT = ARENA_POINT,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Material", Value=101)]
      MATERIAL = 101,
      [global::ProtoBuf.ProtoEnum(Name=@"IT_Coin", Value=102)]
      COIN = 102,
      /// <summary>
      /// 103 is the highest value here. item_type is an int underneath, so a cast int with no
      /// member here can still be stored in the property.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IT_InstantPromotion", Value=103)]
      INSTANT_PROMOTION = 103,
    }
  
    #endregion
    
    #region enum MarkType
    /// <summary>
    /// Badge shown on an entry. MT_Common, 1, is both the default of mark and the value None names.
    /// An entry marked None therefore sends no field 10 and reads back as MT_Common.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MarkType")]
    public enum MarkType {
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Common", Value=1)]
      MT_Common = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Hot", Value=2)]
      MT_Hot = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Sale", Value=3)]
      MT_Sale = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_New", Value=4)]
      MT_New = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Update", Value=5)]
      MT_Update = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Unavailable", Value=6)]
      MT_Unavailable = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Limited", Value=7)]
      MT_Limited = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Free", Value=8)]
      MT_Free = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Event", Value=9)]
      MT_Event = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_Best", Value=10)]
      MT_Best = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_SecondBest", Value=11)]
      MT_SecondBest = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_30poff", Value=12)]
      MT_30poff = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"MT_50poff", Value=13)]
      MT_50poff = 13,
      // the same values under the names the game's scripts use: TYPE_n is mark n
      TYPE_1 = MT_Common,
      /// <summary>
      /// TYPE_3 is 3 (MT_Sale), the same value as On_Sale below.
      /// </summary>
      TYPE_3 = MT_Sale,
      TYPE_4 = MT_New,
      /// <summary>
      /// TYPE_7 is 7 (MT_Limited), the same value as LIMIT_SALE below.
      /// </summary>
      TYPE_7 = MT_Limited,
      // the same values under the names the costume shop uses (None: no mark)
      None = MT_Common,
      Hot = MT_Hot,
      /// <summary>
      /// On_Sale is 3; the underscore is part of the name and adds nothing to the value.
      /// </summary>
      On_Sale = MT_Sale,
      New = MT_New,
      LIMIT_SALE = MT_Limited,
      /// <summary>
      /// BEST_VALUE is 10 (MT_Best). MT_SecondBest, 11, has no alias.
      /// </summary>
      BEST_VALUE = MT_Best,
      // a costume shown only to its owner
      [global::ProtoBuf.ProtoEnum(Name=@"RECENTLY_PURCHASED", Value=14)]
      RECENTLY_PURCHASED = 14
    }
  
    #endregion
    
    #region enum WhereType
    /// <summary>
    /// Places an entry is offered. An entry can list several of them through the repeated where
    /// property. 15–18 sit after the aliases but are new numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WhereType")]
    public enum WhereType {
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Shop", Value=1)]
      WT_Shop = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Popup", Value=2)]
      WT_Popup = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_GoldPopup", Value=3)]
      WT_GoldPopup = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Joje", Value=4)]
      WT_Joje = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Setting", Value=5)]
      WT_Setting = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Gacha", Value=7)]
      WT_Gacha = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Package", Value=8)]
      WT_Package = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Expired", Value=9)]
      WT_Expired = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Clan", Value=10)]
      WT_Clan = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Booster", Value=11)]
      WT_Booster = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Festival", Value=12)]
      WT_Festival = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Gacha_Summon", Value=13)]
      WT_Gacha_Summon = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Gacha_Equip", Value=14)]
      WT_Gacha_Equip = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Etc", Value=50)]
      WT_Etc = 50,
      // the same value under the name the game's scripts use
      GLOBAL_SHOP = WT_Shop,
      /// <summary>
      /// WT_CLAN differs from WT_Clan only in letter case. C# names are case-sensitive, so these
      /// are two members, both 10.
      /// </summary>
      WT_CLAN = WT_Clan,
      // the festival (event) shop, under the name the purchase managers use
      EVENT_SHOP = WT_Festival,
      /// <summary>
      /// WhereType.SHOP_PACKAGE is 8, while ItemType.SHOP_PACKAGE is 22 (IT_PremiumPackage). The
      /// shared name must always be qualified by its enum.
      /// </summary>
      SHOP_PACKAGE = WT_Package,
      // the promise's own shop: the promise packages offered after a promise
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Promise", Value=15)]
      PROMISE_SHOP = 15,
      // the in-game popups (inventory extension), under the name the game's scripts use
      INGAME = WT_Popup,
      /// <summary>
      /// SHOP_PRODUCT is 1, so it matches the same entries as GLOBAL_SHOP and WT_Shop.
      /// </summary>
      SHOP_PRODUCT = WT_Shop,
      /// <summary>
      /// The contract name WT_FeverTimeSupportSetItem differs from the C# name; the wire value is
      /// 16.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"WT_FeverTimeSupportSetItem", Value=16)]
      SHOP_FEVERTIME_SUPPORT_SET_ITEM = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"WT_Materia", Value=17)]
      SHOP_MATERIA = 17,
      /// <summary>
      /// INSTANT_EX is 18, the highest WhereType value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"WT_InstantEx", Value=18)]
      INSTANT_EX = 18,
    }
  
    #endregion
    
    /// <summary>
    /// Backing fields hold what a reader keeps for any field absent from the bytes. Each
    /// initializer must match the DefaultValue on its property. Otherwise a value equal to the
    /// DefaultValue is skipped on write, and the reader gets the initializer instead.
    /// </summary>
    private uint _uid;
    private uint _name;
    private uint _desc;
    /// <summary>
    /// CT_Cash here matches DefaultValue(CT_Cash). An entry with category CT_Cash sends no tag 4,
    /// and the reader's initializer restores CT_Cash.
    /// </summary>
    private MsgShopItem.CategoryType _category = MsgShopItem.CategoryType.CT_Cash;
    private MsgShopItem.ItemType _item_type = MsgShopItem.ItemType.IT_Gem;
    /// <summary>
    /// RDT_None matches the DefaultValue on data_type, so an entry with no reward data type writes
    /// nothing for tag 6.
    /// </summary>
    private RewardDataType _data_type = RewardDataType.RDT_None;
    /// <summary>
    /// Sub-message slots start null. A null slot is not written, and a slot absent from the bytes
    /// is still null after reading, so each use needs a null check.
    /// </summary>
    private MsgPrice _price = null;
    /// <summary>
    /// Strings start empty to match DefaultValue(""). An empty icon is not sent and reads back as
    /// empty rather than null.
    /// </summary>
    private string _icon = string.Empty;
    /// <summary>
    /// Created once and readonly: deserialization adds to this list, and callers can clear it or
    /// add to it but not replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgShopItem.WhereType> _where = new global::System.Collections.Generic.List<MsgShopItem.WhereType>();
    private MsgShopItem.MarkType _mark = MsgShopItem.MarkType.MT_Common;
    /// <summary>
    /// 0 matches the property's default, so a value_data of 0 is not written.
    /// </summary>
    private int _value_data = default(int);
    private MsgUidAndAmount _uid_data = null;
    private MsgShopItemMetaRune _rune_meta = null;
    private MsgShopItemMetaMonster _monster_meta = null;
    private MsgShopItemMetaGun _gun_meta = null;
    private MsgShopItemMetaBullet _bullet_meta = null;
    private MsgShopItemMetaInstantMonster _instant_monster_meta = null;
    private MsgShopItemMetaCash _cash_meta = null;
    private MsgShopItemMetaWinkyDisplay _winkydisplay_meta = null;
    private MsgShopPurchaseCond _purchase_condition = null;
    private int _limit_count = default(int);
    /// <summary>
    /// The three date fields default to 0, and a 0 date is not written, so a reader cannot tell an
    /// explicit 0 from an unsent date.
    /// </summary>
    private ulong _open_date = default(ulong);
    private ulong _close_date = default(ulong);
    private ulong _reg_date = default(ulong);
    private MsgJojeShopItemAddInfo _joje_shop_info = null;
    private Msg30daysPackage _days_package = null;
    private MsgLevelupPackage _levelup_package = null;
    private MsgAdventurePackage _adventure_package = null;
    private MsgShopItemBundle _item_bundle = null;
    private MsgCrystalReward _crystal_reward = null;
    private uint _display_item_uid = default(uint);
    /// <summary>
    /// Both lists, like _where, are created once and filled in place by the reader.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgShopItemOptionalReward> _optional_reward = new global::System.Collections.Generic.List<MsgShopItemOptionalReward>();
    private readonly global::System.Collections.Generic.List<MsgPackagePurchaseBonus> _purchase_bonus = new global::System.Collections.Generic.List<MsgPackagePurchaseBonus>();
    private string _etc = string.Empty;
    private uint _gift_sender = default(uint);
    private uint _gift_temp = default(uint);
    private int _reset_count = default(int);
    private MsgShopItemMetaUserShipBuff _usership_buff_meta = null;
    private MsgShopItemMetaPromisePackage _promise_package = null;
    private MsgShopItemMetaBoosterPackage _booster_package = null;
    private string _illust = string.Empty;
    private MsgClanBuffItem _clan_item = null;
    private string _descMsgKey = string.Empty;
    private MsgShopItemMetaAd _ad_meta = null;
    private MsgShopItemMetaEquip _equip_meta = null;
    private MsgStarterPackage _starter_package = null;
    private MsgBattleZephyPackage _battle_zephy_package = null;
    /// <summary>
    /// Holds fields this class has no member for. GetExtensionObject creates it on first use, so
    /// tags the class does not declare survive a read-and-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// FixedSize writes uid as a 4-byte fixed32 instead of a varint, so every nonzero uid costs 4
    /// bytes plus its tag. A uid of 0 is left out and cannot be told apart from an absent uid.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid {
      get { return _uid; }
      set { _uid = value; }
    }
    
    /// <summary>
    /// name and desc are uint numbers, not text. They are also fixed32, and 0 is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name {
      get { return _name; }
      set { _name = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc {
      get { return _desc; }
      set { _desc = value; }
    }
    
    /// <summary>
    /// Enums use TwosComplement and are written as a varint of the member's integer. Every
    /// CategoryType value, up to CT_Etc's 50, fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgShopItem.CategoryType.CT_Cash)]
    public MsgShopItem.CategoryType category {
      get { return _category; }
      set { _category = value; }
    }
    
    /// <summary>
    /// Every ItemType value up to 127 fits in a one-byte varint; ARENA_POINT (100) and
    /// INSTANT_PROMOTION (103) still do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgShopItem.ItemType.IT_Gem)]
    public MsgShopItem.ItemType item_type {
      get { return _item_type; }
      set { _item_type = value; }
    }
    
    /// <summary>
    /// Left out when equal to RDT_None, matching _data_type's initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"data_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RewardDataType.RDT_None)]
    public RewardDataType data_type {
      get { return _data_type; }
      set { _data_type = value; }
    }
    
    /// <summary>
    /// A non-null MsgPrice is written as a length-prefixed nested message under tag 7. A null price
    /// writes nothing and reads back as null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price {
      get { return _price; }
      set { _price = value; }
    }
    
    /// <summary>
    /// An empty icon is skipped; any other string is written as length-prefixed UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon {
      get { return _icon; }
      set { _icon = value; }
    }
    
    /// <summary>
    /// No IsRequired or DefaultValue applies to a list, and an empty list writes nothing. Without
    /// IsPacked, each WhereType is its own tag-9 varint, so [WT_Shop, WT_Festival] goes out as two
    /// entries, 1 and 12. Reading into an existing object appends to the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"where", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<MsgShopItem.WhereType> where {
      get { return _where; }
    }
    
    /// <summary>
    /// Left out when MT_Common, which the None alias also names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mark", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgShopItem.MarkType.MT_Common)]
    public MsgShopItem.MarkType mark {
      get { return _mark; }
      set { _mark = value; }
    }
    
    /// <summary>
    /// A TwosComplement int is a plain varint. 0 is not written and small positives take one byte.
    /// A negative value such as -1 takes ten bytes, because it is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"value_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value_data {
      get { return _value_data; }
      set { _value_data = value; }
    }
    
    /// <summary>
    /// Tag 12 is a nested MsgUidAndAmount, written only when non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"uid_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUidAndAmount uid_data {
      get { return _uid_data; }
      set { _uid_data = value; }
    }
    
    /// <summary>
    /// The meta slots from here on are independent. Setting one does not clear another, so more
    /// than one can arrive on the same entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rune_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaRune rune_meta {
      get { return _rune_meta; }
      set { _rune_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"monster_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaMonster monster_meta {
      get { return _monster_meta; }
      set { _monster_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"gun_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaGun gun_meta {
      get { return _gun_meta; }
      set { _gun_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"bullet_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaBullet bullet_meta {
      get { return _bullet_meta; }
      set { _bullet_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"instant_monster_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaInstantMonster instant_monster_meta {
      get { return _instant_monster_meta; }
      set { _instant_monster_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"cash_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaCash cash_meta {
      get { return _cash_meta; }
      set { _cash_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"winkydisplay_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaWinkyDisplay winkydisplay_meta {
      get { return _winkydisplay_meta; }
      set { _winkydisplay_meta = value; }
    }
    
    /// <summary>
    /// Null unless the entry has a purchase condition; readers must test for null before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"purchase_condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopPurchaseCond purchase_condition {
      get { return _purchase_condition; }
      set { _purchase_condition = value; }
    }
    
    /// <summary>
    /// 0 is the default and is not written, so an explicit 0 and an unsent limit look the same to a
    /// reader. A negative limit would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"limit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limit_count {
      get { return _limit_count; }
      set { _limit_count = value; }
    }
    
    /// <summary>
    /// A ulong with TwosComplement is an unsigned varint. Any value up to 2^64−1 fits, in at most
    /// ten bytes, and 0 is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"open_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong open_date {
      get { return _open_date; }
      set { _open_date = value; }
    }
    
    /// <summary>
    /// Same encoding as open_date. This class does not check that close_date follows open_date.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"close_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong close_date {
      get { return _close_date; }
      set { _close_date = value; }
    }
    
    /// <summary>
    /// Same encoding and default as the other two dates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"reg_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong reg_date {
      get { return _reg_date; }
      set { _reg_date = value; }
    }
    
    /// <summary>
    /// The package and reward slots from tag 28 to 33 are plain nullable sub-messages, each written
    /// only when set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"joje_shop_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgJojeShopItemAddInfo joje_shop_info {
      get { return _joje_shop_info; }
      set { _joje_shop_info = value; }
    }
    
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"days_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Msg30daysPackage days_package {
      get { return _days_package; }
      set { _days_package = value; }
    }
    
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"levelup_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgLevelupPackage levelup_package {
      get { return _levelup_package; }
      set { _levelup_package = value; }
    }
    
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"adventure_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAdventurePackage adventure_package {
      get { return _adventure_package; }
      set { _adventure_package = value; }
    }
    
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"item_bundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemBundle item_bundle {
      get { return _item_bundle; }
      set { _item_bundle = value; }
    }
    
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"crystal_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCrystalReward crystal_reward {
      get { return _crystal_reward; }
      set { _crystal_reward = value; }
    }
    
    /// <summary>
    /// Also fixed32, so a nonzero display_item_uid always takes 4 bytes; 0 is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"display_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint display_item_uid {
      get { return _display_item_uid; }
      set { _display_item_uid = value; }
    }
    
    /// <summary>
    /// Each element is a nested message written as its own tag-35 entry in list order, and the
    /// reader restores that order by appending.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, Name=@"optional_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgShopItemOptionalReward> optional_reward {
      get { return _optional_reward; }
    }
    
    /// <summary>
    /// Same layout as optional_reward, under tag 36.
    /// </summary>
    [global::ProtoBuf.ProtoMember(36, Name=@"purchase_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgPackagePurchaseBonus> purchase_bonus {
      get { return _purchase_bonus; }
    }
    
    /// <summary>
    /// Free text, skipped when empty; a reader gets the empty initializer back.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"etc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string etc {
      get { return _etc; }
      set { _etc = value; }
    }
    
    /// <summary>
    /// gift_sender and gift_temp are fixed32 like uid, so each nonzero value takes 4 bytes; 0 is
    /// not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"gift_sender", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift_sender {
      get { return _gift_sender; }
      set { _gift_sender = value; }
    }
    
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"gift_temp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gift_temp {
      get { return _gift_temp; }
      set { _gift_temp = value; }
    }
    
    /// <summary>
    /// Plain int varint like value_data: 0 is skipped, and negatives take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"reset_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reset_count {
      get { return _reset_count; }
      set { _reset_count = value; }
    }
    
    /// <summary>
    /// Tags 41 to 43 are more independent nullable slots, each checked for null by its reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"usership_buff_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaUserShipBuff usership_buff_meta {
      get { return _usership_buff_meta; }
      set { _usership_buff_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"promise_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaPromisePackage promise_package {
      get { return _promise_package; }
      set { _promise_package = value; }
    }
    
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"booster_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaBoosterPackage booster_package {
      get { return _booster_package; }
      set { _booster_package = value; }
    }
    
    /// <summary>
    /// Another string skipped when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"illust", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string illust {
      get { return _illust; }
      set { _illust = value; }
    }
    
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"clan_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgClanBuffItem clan_item {
      get { return _clan_item; }
      set { _clan_item = value; }
    }
    
    /// <summary>
    /// Unlike desc (a uint, tag 3), descMsgKey is text. The two are separate fields and can both be
    /// set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"descMsgKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string descMsgKey {
      get { return _descMsgKey; }
      set { _descMsgKey = value; }
    }
    
    /// <summary>
    /// Tags 47 to 50 continue the nullable slots; each is written only when non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"ad_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaAd ad_meta {
      get { return _ad_meta; }
      set { _ad_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"equip_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgShopItemMetaEquip equip_meta {
      get { return _equip_meta; }
      set { _equip_meta = value; }
    }
    
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"starter_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStarterPackage starter_package {
      get { return _starter_package; }
      set { _starter_package = value; }
    }
    
    /// <summary>
    /// Tag 50 is the highest tag in this class. A peer's higher tags end up in extensionObject
    /// instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"battle_zephy_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgBattleZephyPackage battle_zephy_package {
      get { return _battle_zephy_package; }
      set { _battle_zephy_package = value; }
    }
    
    /// <summary>
    /// Explicit IExtensible member through which protobuf-net stores and fetches unknown fields.
    /// Passing the field by ref lets the helper create the store in extensionObject on first use
    /// when createIfMissing is true. With false, it can return null when nothing was stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
  
}

#endregion Designer generated code
