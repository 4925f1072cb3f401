/*
 * Declares the integer-coded enumerations the protocol messages share: login error codes, currency
 * kinds for log records, causes of item and gift changes, kinds of global game data, capture
 * payment methods and in-game shop kinds. Each enum carries protobuf-net contract attributes, and
 * every attributed member's ProtoEnumAttribute Value equals its C# constant, so the number written
 * into a binary message is the same number the code compares against. There is no logic here; the
 * types only fix a numbering that both ends of the protocol must agree on. In binary protobuf the
 * number, not the name, is what travels, so renumbering a member changes what a peer decodes.
 */
namespace Protocol
{
    #region Enums
    /// <summary>
    /// Login result codes. LET_None sits at 0, which is also what default(LoginErrorType) and any
    /// unset field of this type hold, so a zero that was never assigned reads as no error rather
    /// than as an unknown code.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "LoginErrorType")]
    public enum LoginErrorType {
        [ProtoBuf.ProtoEnumAttribute(Name = "LET_None", Value = 0)] LET_None = 0,
        [ProtoBuf.ProtoEnumAttribute(Name = "LET_NotFindAccountByPrivateKey", Value = 1)] LET_NotFindAccountByPrivateKey = 1,
        [ProtoBuf.ProtoEnumAttribute(Name = "LET_NotExistAccountId", Value = 2)] LET_NotExistAccountId = 2,
        [ProtoBuf.ProtoEnumAttribute(Name = "LET_NotFindSamePlatformType", Value = 3)] LET_NotFindSamePlatformType = 3,
        [ProtoBuf.ProtoEnumAttribute(Name = "LET_SameTypeButDiffID", Value = 4)] LET_SameTypeButDiffID = 4,
        /// <summary>
        /// Numbering jumps from 4 to 11, leaving 5 to 10 without a member. Casting such a number to
        /// LoginErrorType does not fail in C#; it yields a value that matches no name, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "LET_NotFindAccountFromAccountId", Value = 11)] LET_NotFindAccountFromAccountId = 11,
    }
    
    /// <summary>
    /// Currency kinds for log records, numbered from 1 with no zero member.
    /// default(LogCurrencyType) is therefore 0, which matches none of the names, so a field of this
    /// type that is never set holds no valid currency.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "LogCurrencyType")]
    public enum LogCurrencyType {
        /// <summary>
        /// Because the constant and the protobuf Value agree, (int)LCT_Gem is 2 and
        /// (LogCurrencyType)2 gives LCT_Gem back; the same round trip holds for every member of
        /// this enum.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "LCT_Gold", Value = 1)] LCT_Gold = 1,
        [ProtoBuf.ProtoEnumAttribute(Name = "LCT_Gem", Value = 2)] LCT_Gem = 2,
        [ProtoBuf.ProtoEnumAttribute(Name = "LCT_Energy", Value = 3)] LCT_Energy = 3,
        [ProtoBuf.ProtoEnumAttribute(Name = "LCT_Arena_Ticket", Value = 4)] LCT_Arena_Ticket = 4,
        [ProtoBuf.ProtoEnumAttribute(Name = "LCT_Arena_Point", Value = 5)] LCT_Arena_Point = 5,
        [ProtoBuf.ProtoEnumAttribute(Name = "LCT_Dungeon_Ticket", Value = 6)] LCT_Dungeon_Ticket = 6,
    }
    
    /// <summary>
    /// Reasons an item count changed, with no zero member. Most names start with ICC_Get_,
    /// ICC_Gain_ or ICC_Use_, but the numbers are not grouped by direction: gets and uses
    /// interleave, as with 19 (Get) and 20 (Use), so whether a change adds or spends cannot be read
    /// from a range of the value.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "ItemChangeCause")]
    public enum ItemChangeCause {
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Battle_Clear_Reward", Value = 1)] ICC_Get_Battle_Clear_Reward = 1,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Gift", Value = 2)] ICC_Get_Gift = 2,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Buy_In_Shop", Value = 3)] ICC_Get_Buy_In_Shop = 3,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Buy_In_Joje_Shop", Value = 4)] ICC_Get_Buy_In_Joje_Shop = 4,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Sell_Monster", Value = 5)] ICC_Get_Sell_Monster = 5,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Quest_Reward", Value = 6)] ICC_Get_Quest_Reward = 6,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_DBTool", Value = 7)] ICC_Get_From_DBTool = 7,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Summon_Monster_By_Egg", Value = 8)] ICC_Use_Summon_Monster_By_Egg = 8,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Beyond_Monster", Value = 9)] ICC_Use_Beyond_Monster = 9,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Feed_Monster", Value = 10)] ICC_Use_Feed_Monster = 10,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Summon_Monster_By_StarEssence", Value = 11)] ICC_Use_Summon_Monster_By_StarEssence = 11,
        /// <summary>
        /// Numbering resumes at 15 after 11, leaving 12 to 14 unassigned. Each value is a wire
        /// number, so a new member needs a number not already listed; two members with the same
        /// Value would decode to the same cause.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_30day_package_special_reward", Value = 15)] ICC_Get_From_30day_package_special_reward = 15,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_30day_package", Value = 16)] ICC_Get_From_30day_package = 16,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_levelup_package", Value = 17)] ICC_Get_From_levelup_package = 17,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_adventure_package", Value = 18)] ICC_Get_From_adventure_package = 18,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_Combine_Beyondstone", Value = 19)] ICC_Get_From_Combine_Beyondstone = 19,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Combine_Beyondstone", Value = 20)] ICC_Use_Combine_Beyondstone = 20,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Clan_Battle_Clear_Reward", Value = 21)] ICC_Get_Clan_Battle_Clear_Reward = 21,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Clan_Battle_Season_Reward", Value = 22)] ICC_Get_Clan_Battle_Season_Reward = 22,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_LobbyShip_special_reward", Value = 23)] ICC_Get_From_LobbyShip_special_reward = 23,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_adventure_package2", Value = 24)] ICC_Get_From_adventure_package2 = 24,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Combine_Super_Stone", Value = 25)] ICC_Use_Combine_Super_Stone = 25,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_Combine_Super_Stone", Value = 26)] ICC_Get_From_Combine_Super_Stone = 26,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Super_Evolution", Value = 27)] ICC_Use_Super_Evolution = 27,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Sell_Super_Stone_Stuff", Value = 28)] ICC_Use_Sell_Super_Stone_Stuff = 28,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_Monster_Drop", Value = 29)] ICC_Get_From_Monster_Drop = 29,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_Lupin_Dungeon_Battle_Clear_Reward", Value = 30)] ICC_Get_Lupin_Dungeon_Battle_Clear_Reward = 30,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_For_Rename", Value = 31)] ICC_Use_For_Rename = 31,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_For_Change_Rune_Slot_Shape", Value = 32)] ICC_Use_For_Change_Rune_Slot_Shape = 32,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Ship_Module_Upgrade", Value = 33)] ICC_Use_Ship_Module_Upgrade = 33,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_Divide_Beyondstone", Value = 34)] ICC_Get_From_Divide_Beyondstone = 34,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Divide_Beyondstone", Value = 35)] ICC_Use_Divide_Beyondstone = 35,
        /// <summary>
        /// 36 is unassigned, so 35 is followed directly by 37.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Make_Equip_Material", Value = 37)] ICC_Use_Make_Equip_Material = 37,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_Upgrade_Equip_Material", Value = 38)] ICC_Use_Upgrade_Equip_Material = 38,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Use_For_MapSearchLuckyItem", Value = 39)] ICC_Use_For_MapSearchLuckyItem = 39,
        /// <summary>
        /// ICC_Gain_From_Exploration is 40 here, while the similarly named exploration cause in
        /// GiftChangeCause is 58, so similar names in the two enums do not imply a shared number.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Gain_From_Exploration", Value = 40)] ICC_Gain_From_Exploration = 40,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_Zephyros", Value = 41)] ICC_Get_From_Zephyros = 41,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_Battle_Zephyros", Value = 42)] ICC_Get_From_Battle_Zephyros = 42,
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Get_From_Capture_Festival", Value = 43)] ICC_Get_From_Capture_Festival = 43,
        /// <summary>
        /// 99 stands well above the last sequential cause, 43. GiftChangeCause also uses 99 for its
        /// DBTool refund, but the two are separate types, and matching numbers link them only where
        /// code casts one into the other.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "ICC_Refund_From_DBTool", Value = 99)] ICC_Refund_From_DBTool = 99,
    }
    
    /// <summary>
    /// Reasons a gift entry was created, again with no zero member. Values 16, 17 and 18 name the
    /// 30-day, level-up and adventure packages here and in ItemChangeCause alike, with the same
    /// numbers in both, which holds for that run but not across the two enums in general.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "GiftChangeCause")]
    public enum GiftChangeCause {
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Arena_Reward", Value = 1)] GCC_Arena_Reward = 1,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Daily_Bonus", Value = 2)] GCC_Daily_Bonus = 2,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Lobby_Reward", Value = 3)] GCC_Lobby_Reward = 3,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_First_Arena_Battle", Value = 4)] GCC_First_Arena_Battle = 4,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Event_Reward", Value = 5)] GCC_Event_Reward = 5,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Friend_Gift", Value = 6)] GCC_Friend_Gift = 6,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Borrow_Friend_Monster", Value = 7)] GCC_Borrow_Friend_Monster = 7,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Sell_Monster_Reward", Value = 8)] GCC_Sell_Monster_Reward = 8,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_DBTool_Insert", Value = 9)] GCC_DBTool_Insert = 9,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Reward_By_PELVEDEX", Value = 10)] GCC_Reward_By_PELVEDEX = 10,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Tutorial_Completed", Value = 11)] GCC_Tutorial_Completed = 11,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Daily_Bonus_New_User", Value = 12)] GCC_Daily_Bonus_New_User = 12,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Daily_Bonus_Return", Value = 13)] GCC_Daily_Bonus_Return = 13,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Reward_Capture_King_Entrance", Value = 14)] GCC_Reward_Capture_King_Entrance = 14,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Reward_Capture_King_Result", Value = 15)] GCC_Reward_Capture_King_Result = 15,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_30day_Package", Value = 16)] GCC_Get_From_30day_Package = 16,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Levelup_Package", Value = 17)] GCC_Get_From_Levelup_Package = 17,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Adventure_Package", Value = 18)] GCC_Get_From_Adventure_Package = 18,
        /// <summary>
        /// 19 is unassigned, so 18 is followed directly by 20.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_Shop_Item_Bundle_Reward", Value = 20)] GCC_Get_Shop_Item_Bundle_Reward = 20,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_15day_Package", Value = 21)] GCC_Get_From_15day_Package = 21,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_15day_Package_purchase_bonus", Value = 22)] GCC_Get_From_15day_Package_purchase_bonus = 22,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_First_Clan_Battle", Value = 23)] GCC_First_Clan_Battle = 23,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Reward_Clan_Season", Value = 24)] GCC_Reward_Clan_Season = 24,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Egg_Package", Value = 25)] GCC_Get_From_Egg_Package = 25,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Egg_Package_Purchase_Bonus", Value = 26)] GCC_Get_From_Egg_Package_Purchase_Bonus = 26,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Contract_Bonus", Value = 27)] GCC_Get_From_Contract_Bonus = 27,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Contract_Final_Bonus", Value = 28)] GCC_Get_From_Contract_Final_Bonus = 28,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Daily_Bonus_Return_Sequence", Value = 29)] GCC_Daily_Bonus_Return_Sequence = 29,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Special_Revive_Special_Reward", Value = 30)] GCC_Special_Revive_Special_Reward = 30,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Gacha_Shop_Festival_Reward", Value = 31)] GCC_Gacha_Shop_Festival_Reward = 31,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_LobbyShip_Reward", Value = 32)] GCC_Get_From_LobbyShip_Reward = 32,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Bingo_Reward", Value = 33)] GCC_Bingo_Reward = 33,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Clan_Graduation_Reward", Value = 34)] GCC_Clan_Graduation_Reward = 34,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Reward_CVC_Season", Value = 35)] GCC_Reward_CVC_Season = 35,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Clan_Festival_Reward", Value = 36)] GCC_Clan_Festival_Reward = 36,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Open_Clan_Festival_Gfit", Value = 37)] GCC_Open_Clan_Festival_Gfit = 37,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Light_Contract_Bonus", Value = 38)] GCC_Get_From_Light_Contract_Bonus = 38,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Light_Contract_Final_Bonus", Value = 39)] GCC_Get_From_Light_Contract_Final_Bonus = 39,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Booster_Package_Item", Value = 40)] GCC_Booster_Package_Item = 40,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_purchase_Booster_Package_On_Event", Value = 41)] GCC_purchase_Booster_Package_On_Event = 41,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Reward_Capture_Festival_Finale", Value = 42)] GCC_Reward_Capture_Festival_Finale = 42,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Reward_Monthly_Monster_Reward", Value = 43)] GCC_Reward_Monthly_Monster_Reward = 43,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Bingo_Event_Reward", Value = 44)] GCC_Bingo_Event_Reward = 44,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Rejoin_Clan_Reward", Value = 45)] GCC_Rejoin_Clan_Reward = 45,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Super_Evolution_Share_Reward", Value = 46)] GCC_Super_Evolution_Share_Reward = 46,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Super_Evolution_Wish_Reward", Value = 47)] GCC_Super_Evolution_Wish_Reward = 47,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Super_Evolution_Complete", Value = 48)] GCC_Super_Evolution_Complete = 48,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Super_Evolution_Bonus", Value = 49)] GCC_Super_Evolution_Bonus = 49,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Gacha_Monster_By_Full_Inven", Value = 50)] GCC_Gacha_Monster_By_Full_Inven = 50,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Starter_Package", Value = 51)] GCC_Get_From_Starter_Package = 51,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Junior_Package", Value = 52)] GCC_Get_From_Junior_Package = 52,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Event_Festival", Value = 53)] GCC_Get_From_Event_Festival = 53,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Legend_Revive_Special_Reward", Value = 54)] GCC_Legend_Revive_Special_Reward = 54,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Clan_Attendance_Additional_Reward", Value = 55)] GCC_Clan_Attendance_Additional_Reward = 55,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Dark_Contract_Bonus", Value = 56)] GCC_Get_From_Dark_Contract_Bonus = 56,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Dark_Contract_Final_Bonus", Value = 57)] GCC_Get_From_Dark_Contract_Final_Bonus = 57,
        /// <summary>
        /// Exploration is 58 here but 40 in ItemChangeCause, so code that maps one cause to the
        /// other has to pair the members by name, not by casting the number.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Exploration", Value = 58)] GCC_Get_From_Exploration = 58,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_PayBack_Reward", Value = 59)] GCC_Get_PayBack_Reward = 59,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_Bulk_Gift", Value = 60)] GCC_Get_Bulk_Gift = 60,
        /// <summary>
        /// GCC_Get_From_Starter_Package at 51 and the numbered variants at 61, 62 and 63 are four
        /// distinct codes, so a check for starter-package gifts has to name all four.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Starter_Package1", Value = 61)] GCC_Get_From_Starter_Package1 = 61,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Starter_Package2", Value = 62)] GCC_Get_From_Starter_Package2 = 62,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Starter_Package3", Value = 63)] GCC_Get_From_Starter_Package3 = 63,
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Get_From_Battle_Zephyros_Package", Value = 64)] GCC_Get_From_Battle_Zephyros_Package = 64,
        /// <summary>
        /// At 99 this stands apart from the run that ends at 64, leaving 65 to 98 free in this
        /// enum.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GCC_Refund_From_DBTool", Value = 99)] GCC_Refund_From_DBTool = 99,
    }
    
    /// <summary>
    /// Kinds of global game data, in three numeric bands: 0 to 8 for amounts such as gems, gold,
    /// energy, tickets, arena points and experience; 100 to 111 from SoulStone through
    /// SuperStoneStuff, including runes, monsters, food and eggs; and 200 to 211 from MpCrystal
    /// through ExtendRuneSlotCnt. Nothing in the type enforces the bands, so a range test on the
    /// number stays correct only while new members go into the matching band.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "GlobalDataType")]
    public enum GlobalDataType {
        /// <summary>
        /// GDT_None at 0 is also what an unset field of this type holds.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_None", Value = 0)] GDT_None = 0,
        /// <summary>
        /// Gems have two codes, FreeGem (1) and PaidGem (2), so a total gem count must add both.
        /// LogCurrencyType, by contrast, has the single LCT_Gem.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_FreeGem", Value = 1)] GDT_FreeGem = 1,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_PaidGem", Value = 2)] GDT_PaidGem = 2,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Gold", Value = 3)] GDT_Gold = 3,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Energy", Value = 4)] GDT_Energy = 4,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_DungeonTicket", Value = 5)] GDT_DungeonTicket = 5,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_ArenaTicket", Value = 6)] GDT_ArenaTicket = 6,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_ArenaPoint", Value = 7)] GDT_ArenaPoint = 7,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Exp", Value = 8)] GDT_Exp = 8,
        /// <summary>
        /// The second band opens at 100, leaving 9 to 99 unassigned after GDT_Exp at 8.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_SoulStone", Value = 100)] GDT_SoulStone = 100,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Rune", Value = 101)] GDT_Rune = 101,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Monster", Value = 102)] GDT_Monster = 102,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_MonsterPackage", Value = 103)] GDT_MonsterPackage = 103,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Food", Value = 104)] GDT_Food = 104,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_BeyondStone", Value = 105)] GDT_BeyondStone = 105,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_MonsterEgg", Value = 106)] GDT_MonsterEgg = 106,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_StarEssence", Value = 107)] GDT_StarEssence = 107,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Random", Value = 108)] GDT_Random = 108,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_MonsterSkillBook", Value = 109)] GDT_MonsterSkillBook = 109,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_SuperStone", Value = 110)] GDT_SuperStone = 110,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_SuperStoneStuff", Value = 111)] GDT_SuperStoneStuff = 111,
        /// <summary>
        /// The third band opens at 200, leaving 112 to 199 unassigned after GDT_SuperStoneStuff at
        /// 111.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_MpCrystal", Value = 200)] GDT_MpCrystal = 200,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_HpCrystal", Value = 201)] GDT_HpCrystal = 201,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Gun", Value = 202)] GDT_Gun = 202,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Bullet", Value = 203)] GDT_Bullet = 203,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_InstantGold", Value = 204)] GDT_InstantGold = 204,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_ProfileIcon", Value = 205)] GDT_ProfileIcon = 205,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_JojeShopRefresh", Value = 206)] GDT_JojeShopRefresh = 206,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_BattleContinue", Value = 207)] GDT_BattleContinue = 207,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_ExtendMonsterSlot", Value = 208)] GDT_ExtendMonsterSlot = 208,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_Revive", Value = 209)] GDT_Revive = 209,
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_MonsterRelease", Value = 210)] GDT_MonsterRelease = 210,
        /// <summary>
        /// 211 is the highest value in this enum; no member uses a number above it.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "GDT_ExtendRuneSlotCnt", Value = 211)] GDT_ExtendRuneSlotCnt = 211,
    }
    
    /// <summary>
    /// How a monster capture is paid, numbered 1 to 3 with no zero member. The numbers do not line
    /// up with GlobalDataType: MCP_Gold is 2 while GDT_Gold is 3, and MCP_Gem is 3 while the gem
    /// kinds there are 1 and 2, so casting one enum straight into the other picks the wrong member.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "MonsterCapturePaymentMethod")]
    public enum MonsterCapturePaymentMethod {
        /// <summary>
        /// MCP_Free takes 1, so an unset field here is 0 and matches no method, not the free one.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "MCP_Free", Value = 1)] MCP_Free = 1,
        [ProtoBuf.ProtoEnumAttribute(Name = "MCP_Gold", Value = 2)] MCP_Gold = 2,
        [ProtoBuf.ProtoEnumAttribute(Name = "MCP_Gem", Value = 3)] MCP_Gem = 3,
    }
    
    /// <summary>
    /// Shop kinds numbered 1 to 9. Only the first three use the IST_ prefix; from 4 on the names
    /// are upper-case words or SuperEvolution in mixed case, in both the C# name and the protobuf
    /// Name. Finding every shop kind by filtering Enum.GetNames on the prefix therefore misses most
    /// of them.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = "IngameShopType")]
    public enum IngameShopType {
        /// <summary>
        /// Value 1 also has the alias NORMAL below. Because both names share 1, comparing against
        /// either one gives the same result, Enum.GetNames lists both, and ToString on 1 may return
        /// either name, since .NET does not specify which name it picks for duplicate values.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "IST_Normal_Shop", Value = 1)] IST_Normal_Shop = 1,
        [ProtoBuf.ProtoEnumAttribute(Name = "IST_Joje_Shop", Value = 2)] IST_Joje_Shop = 2,
        [ProtoBuf.ProtoEnumAttribute(Name = "IST_Instant_Shop", Value = 3)] IST_Instant_Shop = 3,
        /// <summary>
        /// TICKET_BOSS at 4 through LOBBY at 7 continue the same sequence after IST_Instant_Shop at
        /// 3, even though the prefix changes.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "TICKET_BOSS", Value = 4)] TICKET_BOSS = 4,
        [ProtoBuf.ProtoEnumAttribute(Name = "PACKAGE", Value = 5)] PACKAGE = 5,
        [ProtoBuf.ProtoEnumAttribute(Name = "TYPE_MAIN_EVENT_FESTIVAL", Value = 6)] TYPE_MAIN_EVENT_FESTIVAL = 6,
        [ProtoBuf.ProtoEnumAttribute(Name = "LOBBY", Value = 7)] LOBBY = 7,
        // the same value under the name the support packages use
        NORMAL = IST_Normal_Shop,
        /// <summary>
        /// SuperEvolution follows LOBBY at 8 because the NORMAL alias above reuses 1 and carries no
        /// ProtoEnumAttribute of its own, so it adds no new wire number.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "SuperEvolution", Value = 8)] SuperEvolution = 8,
        /// <summary>
        /// COSTUME_TICKET at 9 is the highest shop kind; an incoming number above 9 casts to a
        /// value that matches no name here.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name = "COSTUME_TICKET", Value = 9)] COSTUME_TICKET = 9,
    }
    #endregion
    
}
