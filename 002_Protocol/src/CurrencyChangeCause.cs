/*
 * Lists the reasons a currency amount can change, as a protobuf-net contract, so each reason
 * travels as its integer value. Values 1 to 38 mostly carry the Get prefix and 50 to 91 mostly the
 * Use prefix, with 99 and 100 after a gap. The blocks are not strict, because a few members sit
 * outside their prefix's block. Every ProtoEnum attribute repeats the member's own name and
 * number, so the schema name and the wire value both match the C# constant. CurrencyChangeType
 * holds a separate Gain/Use pair beside this list.
 */
using ProtoBuf;

namespace Protocol
{
    /// <summary>
    /// The contract Name fixes the enum's name in a generated schema, so renaming the C# type alone
    /// leaves that schema name as it is.
    /// </summary>
    [ProtoContract( Name = "CurrencyChangeCause" )]
    public enum CurrencyChangeCause
    {
        /// <summary>
        /// No member has value 0, so a field of this type left at default(CurrencyChangeCause)
        /// holds a number that no member names, and Enum.IsDefined reports false for it.
        /// </summary>
        [ProtoEnum( Name = "CCC_Get_Buy_In_Shop", Value = 1 )]
        CCC_Get_Buy_In_Shop = 1,
        [ProtoEnum( Name = "CCC_Get_Buy_In_Instant_Shop", Value = 2 )]
        CCC_Get_Buy_In_Instant_Shop = 2,
        [ProtoEnum( Name = "CCC_Get_Lobby_Reward", Value = 3 )]
        CCC_Get_Lobby_Reward = 3,
        [ProtoEnum( Name = "CCC_Get_Battle_Drop", Value = 4 )]
        CCC_Get_Battle_Drop = 4,
        [ProtoEnum( Name = "CCC_Get_Battle_Clear_Reward", Value = 5 )]
        CCC_Get_Battle_Clear_Reward = 5,
        [ProtoEnum( Name = "CCC_Get_Gift", Value = 6 )]
        CCC_Get_Gift = 6,
        [ProtoEnum( Name = "CCC_Get_Quest_Reward", Value = 7 )]
        CCC_Get_Quest_Reward = 7,
        [ProtoEnum( Name = "CCC_Get_Sell_Rune", Value = 8 )]
        CCC_Get_Sell_Rune = 8,
        [ProtoEnum( Name = "CCC_Get_Sell_Monster", Value = 9 )]
        CCC_Get_Sell_Monster = 9,
        [ProtoEnum( Name = "CCC_Get_Send_Gift_Reward", Value = 10 )]
        CCC_Get_Send_Gift_Reward = 10,
        [ProtoEnum( Name = "CCC_Get_User_Levelup_Reward", Value = 11 )]
        CCC_Get_User_Levelup_Reward = 11,
        [ProtoEnum( Name = "CCC_Get_Send_Gift_Bonus", Value = 12 )]
        CCC_Get_Send_Gift_Bonus = 12,
        /// <summary>
        /// Binary protobuf writes only the number, so changing 13 here or in the attribute would
        /// make already written messages read back as a different cause. The extra spaces inside
        /// the attribute change nothing.
        /// </summary>
        [ProtoEnum( Name = "CCC_Get_Monster_Dict_Reward", Value =  13 )]
        CCC_Get_Monster_Dict_Reward = 13,
        [ProtoEnum( Name = "CCC_Get_Arena_Battle_Reward", Value = 14 )]
        CCC_Get_Arena_Battle_Reward = 14,
        /// <summary>
        /// The 30day entries at 15 and 16 and the 15day entry at 21 are not adjacent, so code that
        /// groups package rewards must list each value rather than take a range.
        /// </summary>
        [ProtoEnum( Name = "CCC_Get_30day_package_special_reward", Value =  15 )]
        CCC_Get_30day_package_special_reward = 15, 
        [ProtoEnum( Name = "CCC_Get_30day_package", Value = 16     )]
        CCC_Get_30day_package = 16, 
        [ProtoEnum( Name = "CCC_Get_levelup_package", Value = 17    )]
        CCC_Get_levelup_package = 17, 
        [ProtoEnum( Name = "CCC_Get_adventure_package", Value = 18 )]
        CCC_Get_adventure_package = 18,
        [ProtoEnum( Name = "CCC_Get_Send_Gift_All_Reward", Value = 19 )]
        CCC_Get_Send_Gift_All_Reward = 19,          
        [ProtoEnum( Name = "CCC_Get_Shop_Item_Bundle_Reward", Value = 20 )]
        CCC_Get_Shop_Item_Bundle_Reward = 20,          
        [ProtoEnum( Name = "CCC_Get_15day_package_special_reward", Value = 21 )]
        CCC_Get_15day_package_special_reward = 21,          
        [ProtoEnum( Name = "CCC_Get_Clan_Battle_Clear_Reward", Value = 22 )]
        CCC_Get_Clan_Battle_Clear_Reward = 22,
        /// <summary>
        /// Although named Use, this member has value 23 inside the Get block, so a check such as
        /// value &lt; 50 would count it as a gain.
        /// </summary>
        [ProtoEnum( Name = "CCC_Use_Summon_Monster_By_StarEssence", Value = 23 )]
        CCC_Use_Summon_Monster_By_StarEssence = 23,
        [ProtoEnum( Name = "CCC_Get_Clan_Battle_Season_Reward", Value = 24 )]
        CCC_Get_Clan_Battle_Season_Reward = 24,
        /// <summary>
        /// 25 and 26 pair a plain LobbyShip entry with its special reward, like the 30day package
        /// entries at 15 and 16.
        /// </summary>
        [ProtoEnum( Name = "CCC_Get_LobbyShip", Value = 25)]
        CCC_Get_LobbyShip = 25,
        [ProtoEnum( Name = "CCC_Get_LobbyShip_special_reward", Value = 26)]
        CCC_Get_LobbyShip_special_reward = 26,
        [ProtoEnum( Name = "CCC_Get_Festival_Ticket_Reward", Value = 27)]
        CCC_Get_Festival_Ticket_Reward = 27,
        [ProtoEnum( Name = "CCC_Get_Sell_SuperStoneStuff", Value = 28)]
        CCC_Get_Sell_SuperStoneStuff = 28,
        [ProtoEnum( Name = "CCC_Get_Booster_Package_Instant_Reward", Value = 29)]
        CCC_Get_Booster_Package_Instant_Reward = 29,
        [ProtoEnum( Name = "CCC_Get_Lupin_Dungoen_Battle_Clear_Reward", Value = 30)]
        CCC_Get_Lupin_Dungoen_Battle_Clear_Reward = 30,
        [ProtoEnum( Name = "CCC_Get_Starter_Package_Reward", Value = 31)]
        CCC_Get_Starter_Package_Reward = 31,
        [ProtoEnum( Name = "CCC_Get_Junior_Package_Reward", Value = 32)]
        CCC_Get_Junior_Package_Reward = 32,
        [ProtoEnum( Name = "CCC_Get_Event_Festival_Reward", Value = 33)]
        CCC_Get_Event_Festival_Reward = 33,
        [ProtoEnum( Name = "CCC_Get_Monster_Dict_Reward_All", Value = 34)]
        CCC_Get_Monster_Dict_Reward_All = 34,
        /// <summary>
        /// 35 to 37 are numbered starter packages kept beside the unnumbered starter package at 31,
        /// and each is a distinct wire value.
        /// </summary>
        [ProtoEnum( Name = "CCC_Get_Starter_Package1_Reward", Value = 35)]
        CCC_Get_Starter_Package1_Reward = 35,
        [ProtoEnum( Name = "CCC_Get_Starter_Package2_Reward", Value = 36)]
        CCC_Get_Starter_Package2_Reward = 36,
        [ProtoEnum( Name = "CCC_Get_Starter_Package3_Reward", Value = 37)]
        CCC_Get_Starter_Package3_Reward = 37,
        /// <summary>
        /// 38 is the highest value in the Get block, and 39 to 49 name no member.
        /// </summary>
        [ProtoEnum( Name = "CCC_Get_Battle_Zephyros_Reward", Value = 38)]
        CCC_Get_Battle_Zephyros_Reward = 38,
        /// <summary>
        /// The Use block starts at 50. A new cause must take a free number and never one already
        /// taken, because the number alone identifies a cause on the wire.
        /// </summary>
        [ProtoEnum( Name = "CCC_Use_Buy_Bullet", Value = 50 )]
        CCC_Use_Buy_Bullet = 50,
        [ProtoEnum( Name = "CCC_Use_In_Joje_Shop", Value = 51 )]
        CCC_Use_In_Joje_Shop = 51,
        [ProtoEnum( Name = "CCC_Use_In_Shop", Value = 52 )]
        CCC_Use_In_Shop = 52,
        [ProtoEnum( Name = "CCC_Use_In_Instant_Shop", Value = 53 )]
        CCC_Use_In_Instant_Shop = 53,
        [ProtoEnum( Name = "CCC_Use_Extend_Monster_slot", Value = 54 )]
        CCC_Use_Extend_Monster_slot = 54,
        [ProtoEnum( Name = "CCC_Use_Unequip_Rune", Value = 55 )]
        CCC_Use_Unequip_Rune = 55,
        [ProtoEnum( Name = "CCC_Use_Upgrade_Rune", Value = 56 )]
        CCC_Use_Upgrade_Rune = 56,
        /// <summary>
        /// Summon costs are spread over several numbers: 57 to 60 here, 74 and 83 further down, and
        /// 23 in the Get block. Code that reacts to every summon must list all of them.
        /// </summary>
        [ProtoEnum( Name = "CCC_Use_Summon_Monster", Value = 57 )]
        CCC_Use_Summon_Monster = 57,
        [ProtoEnum( Name = "CCC_Use_Summon_Monster_By_Soulstone", Value = 58 )]
        CCC_Use_Summon_Monster_By_Soulstone = 58,
        [ProtoEnum( Name = "CCC_Use_Summon_Monster_By_Revive", Value = 59 )]
        CCC_Use_Summon_Monster_By_Revive = 59,
        [ProtoEnum( Name = "CCC_Use_Summon_Monster_By_Egg", Value = 60 )]
        CCC_Use_Summon_Monster_By_Egg = 60,
        [ProtoEnum( Name = "CCC_Use_Beyond_Monster", Value = 61 )]
        CCC_Use_Beyond_Monster = 61,
        /// <summary>
        /// Warmup, final and max evolution take 62 to 64 in a row, while the super evolution cause
        /// is apart at 78.
        /// </summary>
        [ProtoEnum( Name = "CCC_Use_Warmup_Evolution_Monster", Value = 62 )]
        CCC_Use_Warmup_Evolution_Monster = 62,
        [ProtoEnum( Name = "CCC_Use_Final_Evolution_Monster", Value = 63 )]
        CCC_Use_Final_Evolution_Monster = 63,
        [ProtoEnum( Name = "CCC_Use_Max_Evolution_Monster", Value = 64 )]
        CCC_Use_Max_Evolution_Monster = 64,
        [ProtoEnum( Name = "CCC_Use_Feed_Item_To_Monster", Value = 65 )]
        CCC_Use_Feed_Item_To_Monster = 65,
        [ProtoEnum( Name = "CCC_Use_Refresh_arena_list", Value = 66 )]
        CCC_Use_Refresh_arena_list = 66,
        [ProtoEnum( Name = "CCC_Use_Reset_Dungeon_Enter_Count", Value = 67 )]
        CCC_Use_Reset_Dungeon_Enter_Count = 67,
        [ProtoEnum( Name = "CCC_Use_Continue_Battle", Value = 68 )]
        CCC_Use_Continue_Battle = 68,
        [ProtoEnum( Name = "CCC_Use_Refresh_Joje_Shop_List", Value = 69 )]
        CCC_Use_Refresh_Joje_Shop_List = 69,
        [ProtoEnum( Name = "CCC_Use_Start_Dungeon", Value = 70 )]
        CCC_Use_Start_Dungeon = 70,
        [ProtoEnum( Name = "CCC_Use_Dungeon_Ticket_Reset", Value = 71 )]
        CCC_Use_Dungeon_Ticket_Reset = 71,
        [ProtoEnum( Name = "CCC_Use_Combine_Beyond_Stone", Value = 72 )]
        CCC_Use_Combine_Beyond_Stone = 72,
        [ProtoEnum( Name = "CCC_Use_Create_Clan", Value = 73 )]
        CCC_Use_Create_Clan = 73,
        [ProtoEnum( Name = "CCC_Use_Summon_Monster_By_Special_Revive", Value = 74 )]
        CCC_Use_Summon_Monster_By_Special_Revive = 74,
        [ProtoEnum( Name = "CCC_Use_Buy_Default_Ship", Value = 75 )]
        CCC_Use_Buy_Default_Ship = 75,
        [ProtoEnum( Name = "CCC_Use_Upgrade_Monster_Skill", Value = 76)]
        CCC_Use_Upgrade_Monster_Skill = 76,
        [ProtoEnum( Name = "CCC_Use_Rapid_Combining_Superstone", Value = 77)]
        CCC_Use_Rapid_Combining_Superstone = 77,
        [ProtoEnum( Name = "CCC_Use_Super_Evolution", Value = 78)]
        CCC_Use_Super_Evolution = 78,
        [ProtoEnum( Name = "CCC_Use_Costume_Ticket", Value = 79)]
        CCC_Use_Costume_Ticket = 79,
        [ProtoEnum( Name = "CCC_Use_Max_Extend_Monster_slot", Value = 80)]
        CCC_Use_Max_Extend_Monster_slot = 80,
        [ProtoEnum( Name = "CCC_Use_Ship_Module_Upgrade", Value = 81)]
        CCC_Use_Ship_Module_Upgrade = 81,
        [ProtoEnum( Name = "CCC_Use_Colossus_Entry", Value = 82)]
        CCC_Use_Colossus_Entry = 82,
        [ProtoEnum( Name = "CCC_Use_Summon_Monster_By_Legend_Revive", Value = 83)]
        CCC_Use_Summon_Monster_By_Legend_Revive = 83,
        [ProtoEnum( Name = "CCC_Use_Divide_Beyond_Stone", Value = 84)]
        CCC_Use_Divide_Beyond_Stone = 84,
        [ProtoEnum( Name = "CCC_Use_Make_Equip", Value = 85)]
        CCC_Use_Make_Equip = 85,
        /// <summary>
        /// 86 carries neither Get nor Use in its name, and 88 below is a Get cause inside the Use
        /// block, so within 85 to 91 neither the prefix nor the range alone gives the direction.
        /// </summary>
        [ProtoEnum( Name = "CCC_Upgrade_Equip", Value = 86)]
        CCC_Upgrade_Equip = 86,
        [ProtoEnum( Name = "CCC_Use_Unequip_Equip", Value = 87)]
        CCC_Use_Unequip_Equip = 87,
        [ProtoEnum( Name = "CCC_Get_Sell_Equip", Value = 88)]
        CCC_Get_Sell_Equip = 88,
        [ProtoEnum( Name = "CCC_Get_From_Exploration", Value = 89)]
        CCC_Get_From_Exploration = 89,
        [ProtoEnum( Name = "CCC_Use_Skill_Book_Fusion", Value = 90)]
        CCC_Use_Skill_Book_Fusion = 90,
        /// <summary>
        /// 91 is the last value of the Use block, and 92 to 98 name no member.
        /// </summary>
        [ProtoEnum( Name = "CCC_Use_Extend_Monster_Storage", Value = 91)]
        CCC_Use_Extend_Monster_Storage = 91,     
        /// <summary>
        /// 99 stands alone after that gap, apart from both blocks.
        /// </summary>
        [ProtoEnum( Name = "CCC_Refund_From_DBTool", Value = 99)]
        CCC_Refund_From_DBTool = 99,
        /// <summary>
        /// 100 is the highest value. The trailing comma before the closing brace is allowed in C#
        /// and adds no member.
        /// </summary>
        [ProtoEnum( Name = "CCC_Use_ExtendRunSlot", Value = 100)]
        CCC_Use_ExtendRunSlot = 100,        
        
    }
}
