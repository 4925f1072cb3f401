			/*
			 * Declares two protobuf-net enum contracts in the Protocol namespace:
			 * UserProfileIconUnlockType, and WebEventPlayMode, whose members name player actions
			 * grouped into numbered ranges. The ProtoContract attribute gives each enum its schema
			 * name, and each member's ProtoEnum attribute gives its schema name and repeats its
			 * number. Protobuf writes enums as integers, so the numbers, not the C# names, are
			 * what get stored and exchanged. New members can be added, but an existing number must
			 * keep its meaning, or older data will be read as a different member.
			 */
			namespace Protocol
			{
			/// <summary>
			/// The values run 0, 1, 2 with no gaps, and each attribute Value matches its C# value;
			/// changing one without the other leaves the two numbers disagreeing.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute(Name=@"UserProfileIconUnlockType")]
			public enum UserProfileIconUnlockType
			{
				/// <summary>
				/// Zero is default(UserProfileIconUnlockType) in C#, so a field of this type that
				/// was never assigned reads as UPIU_Default.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"UPIU_Default", Value=0)]
				UPIU_Default = 0,
				[global::ProtoBuf.ProtoEnum(Name=@"UPIU_BuyItem", Value=1)]
				UPIU_BuyItem = 1,
				/// <summary>
				/// The last member has no trailing comma, so adding a member after it means adding
				/// a comma here first.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"UPIU_Like", Value=2)]
				UPIU_Like = 2
			}
				
			/// <summary>
			/// No member has the value 0, so default(WebEventPlayMode) names no member. Code that
			/// gets that default, or casts an unlisted integer, has to handle a value that matches
			/// none of the names below.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute(Name=@"WebEventPlayMode")]
			public enum WebEventPlayMode
			{
				
				/// <summary>
				/// Numbering starts at 1, and 2 through 19 are unused, so the next group begins at
				/// 20.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Account_Level_Up", Value=1)]
				WEPM_Account_Level_Up = 1,
				/// <summary>
				/// Members 20 through 39 form one consecutive block of account actions: getting,
				/// using or buying resources, plus clan, login, bingo and equipment actions.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Use_Energy", Value=20)]
				WEPM_Use_Energy = 20,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Use_Arena_Ticket", Value=21)]
				WEPM_Use_Arena_Ticket = 21,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Gem", Value=22)]
				WEPM_Get_Gem = 22,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Use_Gem", Value=23)]
				WEPM_Use_Gem = 23,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Gold", Value=24)]
				WEPM_Get_Gold = 24,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Use_Gold", Value=25)]
				WEPM_Use_Gold = 25,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Beyond_Stone", Value=26)]
				WEPM_Get_Beyond_Stone = 26,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Use_Beyond_Stone", Value=27)]
				WEPM_Use_Beyond_Stone = 27,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Crystal", Value=28)]
				WEPM_Get_Crystal = 28,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Use_Crystal", Value=29)]
				WEPM_Use_Crystal = 29,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Star_Essence", Value=30)]
				WEPM_Get_Star_Essence = 30,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Join_Clan", Value=31)]
				WEPM_Join_Clan = 31,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Clan_Point", Value=32)]
				WEPM_Get_Clan_Point = 32,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Use_Clan_Point", Value=33)]
				WEPM_Use_Clan_Point = 33,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Buy_Energy", Value=34)]
				WEPM_Buy_Energy = 34,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Buy_Gold", Value=35)]
				WEPM_Buy_Gold = 35,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Buy_Gem", Value=36)]
				WEPM_Buy_Gem = 36,
				/// <summary>
				/// The values stay consecutive through 39. The next block starts at 100 and leaves
				/// 40 through 99 free.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Daily_First_Login", Value=37)]
				WEPM_Daily_First_Login = 37,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_All_Complete_Bingo", Value=38)]
				WEPM_All_Complete_Bingo = 38,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Make_Equip", Value=39)]
				WEPM_Make_Equip = 39,
				/// <summary>
				/// The 100 block covers battles. 100 is the general scenario battle, and 101, 102
				/// and 103 split it into normal, hard and extreme in that order.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle", Value=100)]
				WEPM_Play_Scenario_Battle = 100,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle_Normal", Value=101)]
				WEPM_Play_Scenario_Battle_Normal = 101,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle_Hard", Value=102)]
				WEPM_Play_Scenario_Battle_Hard = 102,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle_Extreme", Value=103)]
				WEPM_Play_Scenario_Battle_Extreme = 103,
				/// <summary>
				/// Dungeon battles take 110 and 112 through 117; 111 is not used.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_All_Day_Beyond_Stone_Dungeon_Battle", Value=110)]
				WEPM_Play_All_Day_Beyond_Stone_Dungeon_Battle = 110,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle", Value=112)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle = 112,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Gold_Dungeon_Battle", Value=113)]
				WEPM_Play_Gold_Dungeon_Battle = 113,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_All_Day_Rune_Dungeon_Battle", Value=114)]
				WEPM_Play_All_Day_Rune_Dungeon_Battle = 114,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Friend_Dungeon_Battle", Value=115)]
				WEPM_Play_Friend_Dungeon_Battle = 115,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Rune_Dungeon_Battle", Value=116)]
				WEPM_Play_Day_Rune_Dungeon_Battle = 116,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Colossus_Dungeon_Battle", Value=117)]
				WEPM_Play_Colossus_Dungeon_Battle = 117,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Infinite_Battle", Value=120)]
				WEPM_Play_Infinite_Battle = 120,
				/// <summary>
				/// The continent scenario battles are 121 to 124, and the last digit equals the
				/// continent number: for example, 123 minus 120 gives continent 3.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle_Continent1", Value=121)]
				WEPM_Play_Scenario_Battle_Continent1 = 121,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle_Continent2", Value=122)]
				WEPM_Play_Scenario_Battle_Continent2 = 122,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle_Continent3", Value=123)]
				WEPM_Play_Scenario_Battle_Continent3 = 123,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Scenario_Battle_Continent4", Value=124)]
				WEPM_Play_Scenario_Battle_Continent4 = 124,
				/// <summary>
				/// 130 stands alone between the continent block and the 150 weekday block.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Arena_Battle", Value=130)]
				WEPM_Play_Arena_Battle = 130,
				/// <summary>
				/// The weekday members run 150 to 156 in order from Monday to Sunday, so value
				/// minus 150 gives a position from 0 (Monday) to 6 (Sunday). For example, Thursday
				/// is 153, and 153 minus 150 gives 3.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Mon", Value=150)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Mon = 150,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Tue", Value=151)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Tue = 151,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Wed", Value=152)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Wed = 152,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Thu", Value=153)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Thu = 153,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Fri", Value=154)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Fri = 154,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Sat", Value=155)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Sat = 155,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Sun", Value=156)]
				WEPM_Play_Day_Beyond_Stone_Dungeon_Battle_Sun = 156,
				/// <summary>
				/// 160 and 161 form a small block of their own, followed by the clan block at 170
				/// through 172.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Capture_Point", Value=160)]
				WEPM_Get_Capture_Point = 160,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Exploration", Value=161)]
				WEPM_Exploration = 161,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Start_Clan_Battle", Value=170)]
				WEPM_Start_Clan_Battle = 170,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Start_CVC_Battle", Value=171)]
				WEPM_Start_CVC_Battle = 171,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Attendance_Clan", Value=172)]
				WEPM_Attendance_Clan = 172,
				/// <summary>
				/// Members 200 through 207 are consecutive and name actions on monsters, runes and
				/// equipment. The skill and equipment upgrades keep their own numbers instead of
				/// sharing one with the rune upgrade.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Warm_Up_Monster", Value=200)]
				WEPM_Warm_Up_Monster = 200,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Evolution_Monster", Value=201)]
				WEPM_Evolution_Monster = 201,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Beyond_Monster", Value=202)]
				WEPM_Beyond_Monster = 202,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Upgrade_Rune", Value=203)]
				WEPM_Upgrade_Rune = 203,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Feed_Item", Value=204)]
				WEPM_Feed_Item = 204,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Upgrade_Monster_Skill", Value=205)]
				WEPM_Upgrade_Monster_Skill = 205,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Super_Evolution_Monster", Value=206)]
				WEPM_Super_Evolution_Monster = 206,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Upgrade_Equip", Value=207)]
				WEPM_Upgrade_Equip = 207,
				/// <summary>
				/// The 300 block starts with three single actions at 300, 301 and 302, then the
				/// friend gift at 310.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Find_Nezz", Value=300)]
				WEPM_Find_Nezz = 300,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Lobby_Reward", Value=301)]
				WEPM_Lobby_Reward = 301,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Set_Free_Monster", Value=302)]
				WEPM_Set_Free_Monster = 302,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Send_Friend_Gift", Value=310)]
				WEPM_Send_Friend_Gift = 310,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Capture_Monster", Value=320)]
				WEPM_Capture_Monster = 320,
				/// <summary>
				/// The rare-capture members 321 to 324 follow the same last-digit pattern as the
				/// continent battles 121 to 124: for example, 322 is continent 2 in both groups.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Capture_Rare_Monster_In_Continent1", Value=321)]
				WEPM_Capture_Rare_Monster_In_Continent1 = 321,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Capture_Rare_Monster_In_Continent2", Value=322)]
				WEPM_Capture_Rare_Monster_In_Continent2 = 322,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Capture_Rare_Monster_In_Continent3", Value=323)]
				WEPM_Capture_Rare_Monster_In_Continent3 = 323,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Capture_Rare_Monster_In_Continent4", Value=324)]
				WEPM_Capture_Rare_Monster_In_Continent4 = 324,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Get_Monster", Value=330)]
				WEPM_Get_Monster = 330,
				/// <summary>
				/// Summons are numbered 340, then 350 through 354, so the member name tells apart
				/// the general summon, the summons by source and the gacha shop draws.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Summon_Monster_By_Revives", Value=340)]
				WEPM_Summon_Monster_By_Revives = 340,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Summon_Monster", Value=350)]
				WEPM_Summon_Monster = 350,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Summon_Monster_By_Soulstone", Value=351)]
				WEPM_Summon_Monster_By_Soulstone = 351,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Summon_Monster_By_Egg", Value=352)]
				WEPM_Summon_Monster_By_Egg = 352,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Summon_Monster_From_Gacha_Shop", Value=353)]
				WEPM_Summon_Monster_From_Gacha_Shop = 353,
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Summon_Equip_From_Gacha_Shop", Value=354)]
				WEPM_Summon_Equip_From_Gacha_Shop = 354,
				/// <summary>
				/// 360 is the highest value and the last member, with no trailing comma. A new
				/// member after it needs a comma added here and a number that is not already in
				/// use.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"WEPM_Capture_Specific_Monster", Value=360)]
				WEPM_Capture_Specific_Monster = 360
			}
			
			}
