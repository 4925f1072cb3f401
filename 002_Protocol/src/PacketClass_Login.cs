/*
 * Declares two protobuf-net message contracts, RspUserLogin and RspUserRegister, whose members
 * protobuf-net maps to wire field numbers through their ProtoMember attributes. Each single-valued
 * member pairs a private backing field with a get/set property. Each backing field's initializer
 * equals its DefaultValue attribute, so a value equal to the default is left out when writing, and
 * a field missing from the bytes decodes to the value the constructor already set. Collection
 * members are get-only properties over readonly lists created up front, which protobuf-net fills
 * by adding elements as it reads. Both types implement IExtensible and keep any field whose number
 * they do not declare in a private extension object.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace Protocol {
    /// <summary>
    /// The ProtoContract Name sets the message name protobuf-net reports for this contract, for
    /// example when exporting a schema. What identifies each member on the wire is its ProtoMember
    /// number alone, so changing a number makes bytes encoded under the previous number decode into
    /// a different member or into the extension object. [Serializable] also lets the .NET runtime
    /// serializers process the type and has no effect on the protobuf encoding.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RspUserLogin")]
    public class RspUserLogin : IExtensible
    {
        /// <summary>
        /// account is message field 1. With IsRequired false and DefaultValue(null), a null
        /// reference is simply not written, and after reading a message without field 1 the
        /// property stays null, so code reading it must allow for null.
        /// </summary>
        private MsgAccount _account;
        [ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgAccount account
        {
            get { return _account; }
            // The setter stores the reference it is given without copying it. Changes made later
            // to the assigned object therefore appear in whatever this message serializes
            // afterwards.
            set { _account = value; }
        }

        /// <summary>
        /// user is field 2, an optional nested message written as one length-delimited block only
        /// when it is non-null, exactly like account.
        /// </summary>
        private MsgUser _user;
        [ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// token is field 3 and starts as string.Empty to match DefaultValue(""). An empty token is
        /// therefore not written, and a message lacking field 3 leaves the property as an empty
        /// string rather than null.
        /// </summary>
        private string _token = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// user_monsters has no setter. protobuf-net reads repeated field 4 by calling Add on this
        /// pre-built list, so deserializing into an instance that already holds elements appends to
        /// them rather than replacing them. An empty list writes nothing, and because the field is
        /// readonly and initialised here, the property is never null.
        /// </summary>
        private readonly List<MsgUserMonster> _user_monsters = new List<MsgUserMonster>();
        [ProtoMember(4, Name=@"user_monsters", DataFormat = DataFormat.Default)]
        public List<MsgUserMonster> user_monsters
        {
            // The getter hands out the live list, so callers add, remove or clear elements on it
            // directly, and those edits are what the next serialization writes.
            get { return _user_monsters; }
        }

        /// <summary>
        /// monster_slots, field 5, is written as one length-delimited entry per element. The same
        /// append-on-read behaviour applies to every get-only list in this class.
        /// </summary>
        private readonly List<MsgMonsterSlotData> _monster_slots = new List<MsgMonsterSlotData>();
        [ProtoMember(5, Name=@"monster_slots", DataFormat = DataFormat.Default)]
        public List<MsgMonsterSlotData> monster_slots
        {
            get { return _monster_slots; }
        }

        private readonly List<MsgScenarioBattleClearHistory> _scenario_clear_history = new List<MsgScenarioBattleClearHistory>();
        [ProtoMember(6, Name=@"scenario_clear_history", DataFormat = DataFormat.Default)]
        public List<MsgScenarioBattleClearHistory> scenario_clear_history
        {
            get { return _scenario_clear_history; }
        }
	
        private readonly List<MsgUserMonsterDictData> _user_monster_dict = new List<MsgUserMonsterDictData>();
        [ProtoMember(7, Name=@"user_monster_dict", DataFormat = DataFormat.Default)]
        public List<MsgUserMonsterDictData> user_monster_dict
        {
            get { return _user_monster_dict; }
        }
	
        private readonly List<MsgUserItem> _user_items = new List<MsgUserItem>();
        [ProtoMember(8, Name=@"user_items", DataFormat = DataFormat.Default)]
        public List<MsgUserItem> user_items
        {
            get { return _user_items; }
        }
	
        private readonly List<MsgUserRune> _user_runes = new List<MsgUserRune>();
        [ProtoMember(9, Name=@"user_runes", DataFormat = DataFormat.Default)]
        public List<MsgUserRune> user_runes
        {
            get { return _user_runes; }
        }
	
        private readonly List<MsgUserEquip> _user_equips = new List<MsgUserEquip>();
        [ProtoMember(10, Name=@"user_equips", DataFormat = DataFormat.Default)]
        public List<MsgUserEquip> user_equips
        {
            get { return _user_equips; }
        }
	
        private readonly List<MsgUserShopMeta> _user_shop_metas = new List<MsgUserShopMeta>();
        [ProtoMember(11, Name=@"user_shop_metas", DataFormat = DataFormat.Default)]
        public List<MsgUserShopMeta> user_shop_metas
        {
            get { return _user_shop_metas; }
        }
	
        /// <summary>
        /// user_shop_item_bundles sits between fields 11 and 12 in the class but carries number 98.
        /// A protobuf reader accepts fields in any order and matches them by number, so where the
        /// declaration sits has no effect on how this list is encoded or decoded.
        /// </summary>
        private readonly List<MsgUserShopItemBundle> _user_shop_item_bundles = new List<MsgUserShopItemBundle>();
        [ProtoMember(98, Name=@"user_shop_item_bundles", DataFormat = DataFormat.Default)]
        public List<MsgUserShopItemBundle> user_shop_item_bundles
        {
            get { return _user_shop_item_bundles; }
        }
	
        /// <summary>
        /// friends, recommended_friends (14) and friend_requests (15) share the MsgFriend element
        /// type but are separate repeated fields. Only the field number tells them apart in the
        /// bytes, so an element decoded under 14 always lands in recommended_friends and never in
        /// friends.
        /// </summary>
        private readonly List<MsgFriend> _friends = new List<MsgFriend>();
        [ProtoMember(12, Name=@"friends", DataFormat = DataFormat.Default)]
        public List<MsgFriend> friends
        {
            get { return _friends; }
        }
	
        private readonly List<MsgUserGift> _user_gift = new List<MsgUserGift>();
        [ProtoMember(13, Name=@"user_gift", DataFormat = DataFormat.Default)]
        public List<MsgUserGift> user_gift
        {
            get { return _user_gift; }
        }
	
        private readonly List<MsgFriend> _recommended_friends = new List<MsgFriend>();
        [ProtoMember(14, Name=@"recommended_friends", DataFormat = DataFormat.Default)]
        public List<MsgFriend> recommended_friends
        {
            get { return _recommended_friends; }
        }
	
        private readonly List<MsgFriend> _friend_requests = new List<MsgFriend>();
        [ProtoMember(15, Name=@"friend_requests", DataFormat = DataFormat.Default)]
        public List<MsgFriend> friend_requests
        {
            get { return _friend_requests; }
        }
	
        /// <summary>
        /// Fields 16 through 21 are all repeated messages, so a message that carries none of them
        /// leaves all six lists empty rather than null.
        /// </summary>
        private readonly List<MsgUserQuest> _user_quests = new List<MsgUserQuest>();
        [ProtoMember(16, Name=@"user_quests", DataFormat = DataFormat.Default)]
        public List<MsgUserQuest> user_quests
        {
            get { return _user_quests; }
        }
	
        private readonly List<MsgUserDungeonStageHistory> _user_dungeon_stage_history = new List<MsgUserDungeonStageHistory>();
        [ProtoMember(17, Name=@"user_dungeon_stage_history", DataFormat = DataFormat.Default)]
        public List<MsgUserDungeonStageHistory> user_dungeon_stage_history
        {
            get { return _user_dungeon_stage_history; }
        }
	
        private readonly List<MsgRecommendMonster> _recommended_monsters = new List<MsgRecommendMonster>();
        [ProtoMember(18, Name=@"recommended_monsters", DataFormat = DataFormat.Default)]
        public List<MsgRecommendMonster> recommended_monsters
        {
            get { return _recommended_monsters; }
        }
	
        private readonly List<MsgRecommendMonsterParty> _recommended_monster_party = new List<MsgRecommendMonsterParty>();
        [ProtoMember(19, Name=@"recommended_monster_party", DataFormat = DataFormat.Default)]
        public List<MsgRecommendMonsterParty> recommended_monster_party
        {
            get { return _recommended_monster_party; }
        }
	
        private readonly List<MsgDungeonBattleClearHistory> _dungeon_clear_history = new List<MsgDungeonBattleClearHistory>();
        [ProtoMember(20, Name=@"dungeon_clear_history", DataFormat = DataFormat.Default)]
        public List<MsgDungeonBattleClearHistory> dungeon_clear_history
        {
            get { return _dungeon_clear_history; }
        }
	
        private readonly List<MsgUserMeta> _user_meta = new List<MsgUserMeta>();
        [ProtoMember(21, Name=@"user_meta", DataFormat = DataFormat.Default)]
        public List<MsgUserMeta> user_meta
        {
            get { return _user_meta; }
        }
	
        /// <summary>
        /// support_monster_history, field 22, is a nested message held by reference. Setting it to
        /// null removes field 22 from the encoding, and a reader then sees null.
        /// </summary>
        private MsgSupportMonsterHistory _support_monster_history;
        [ProtoMember(22, IsRequired = false, Name=@"support_monster_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgSupportMonsterHistory support_monster_history
        {
            get { return _support_monster_history; }
            set { _support_monster_history = value; }
        }
	
        /// <summary>
        /// arena_season (23) is a repeated field despite its singular name, and may hold zero, one
        /// or many MsgArenaSeason entries.
        /// </summary>
        private readonly List<MsgArenaSeason> _arena_season = new List<MsgArenaSeason>();
        [ProtoMember(23, Name=@"arena_season", DataFormat = DataFormat.Default)]
        public List<MsgArenaSeason> arena_season
        {
            get { return _arena_season; }
        }
	
        /// <summary>
        /// ticket is field 24, a uint written as a plain varint because of TwosComplement. Value 0
        /// equals the default and is omitted; 1 takes one byte; 300 takes two bytes (0xAC 0x02);
        /// the maximum, 4294967295, takes five.
        /// </summary>
        private uint _ticket = default(uint);
        [ProtoMember(24, IsRequired = false, Name=@"ticket", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }
	
        /// <summary>
        /// user_monster_capture_dict_reward (25) and monster_capture_histories (26) both decode by
        /// appending. Reusing one instance to read two messages would therefore mix the entries of
        /// both in each list.
        /// </summary>
        private readonly List<MsgUserMonsterCaptureDictReward> _user_monster_capture_dict_reward = new List<MsgUserMonsterCaptureDictReward>();
        [ProtoMember(25, Name=@"user_monster_capture_dict_reward", DataFormat = DataFormat.Default)]
        public List<MsgUserMonsterCaptureDictReward> user_monster_capture_dict_reward
        {
            get { return _user_monster_capture_dict_reward; }
        }
	
        private readonly List<MsgMonsterCaptureHistory> _monster_capture_histories = new List<MsgMonsterCaptureHistory>();
        [ProtoMember(26, Name=@"monster_capture_histories", DataFormat = DataFormat.Default)]
        public List<MsgMonsterCaptureHistory> monster_capture_histories
        {
            get { return _monster_capture_histories; }
        }
	
        /// <summary>
        /// xigncode_seed, field 27, starts as string.Empty to agree with DefaultValue(""), so an
        /// empty value is not written and a message lacking field 27 leaves it empty.
        /// </summary>
        private string _xigncode_seed = string.Empty;
        [ProtoMember(27, IsRequired = false, Name=@"xigncode_seed", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string xigncode_seed
        {
            get { return _xigncode_seed; }
            set { _xigncode_seed = value; }
        }
	
        /// <summary>
        /// last_arena_champion_user_id, field 28, is a ulong varint. Zero equals the default and is
        /// not written, so a reader cannot tell an explicit 0 from an absent field. Values of 2^63
        /// or more need the full ten varint bytes.
        /// </summary>
        private ulong _last_arena_champion_user_id = default(ulong);
        [ProtoMember(28, IsRequired = false, Name=@"last_arena_champion_user_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong last_arena_champion_user_id
        {
            get { return _last_arena_champion_user_id; }
            set { _last_arena_champion_user_id = value; }
        }
	
        private MsgCaptureKingUserHistory _captureking_user_history;
        [ProtoMember(29, IsRequired = false, Name=@"captureking_user_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgCaptureKingUserHistory captureking_user_history
        {
            get { return _captureking_user_history; }
            set { _captureking_user_history = value; }
        }
	
        /// <summary>
        /// clan (30), clan_member_data (31) and clan_monster_slot_list (32) are independent
        /// optional messages. Nothing in this class derives one from another, so a null clan can
        /// arrive alongside a non-null clan_member_data.
        /// </summary>
        private MsgClan _clan;
        [ProtoMember(30, IsRequired = false, Name=@"clan", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgClan clan
        {
            get { return _clan; }
            set { _clan = value; }
        }
	
        private MsgUserClanMember _clan_member_data;
        [ProtoMember(31, IsRequired = false, Name=@"clan_member_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserClanMember clan_member_data
        {
            get { return _clan_member_data; }
            set { _clan_member_data = value; }
        }
	
        private MsgUserClanMonsterSlotList _clan_monster_slot_list;
        [ProtoMember(32, IsRequired = false, Name=@"clan_monster_slot_list", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserClanMonsterSlotList clan_monster_slot_list
        {
            get { return _clan_monster_slot_list; }
            set { _clan_monster_slot_list = value; }
        }
	
        /// <summary>
        /// contract_status starts at MsgContract.Status.CB_Unavailable and names the same value in
        /// DefaultValue. protobuf-net skips writing it while it holds that value, and leaves it
        /// there when field 33 is missing. If the two ever differed, an object holding the
        /// attribute's value would be omitted and then read back as the initializer's value.
        /// </summary>
        private MsgContract.Status _contract_status = MsgContract.Status.CB_Unavailable;
        [ProtoMember(33, IsRequired = false, Name=@"contract_status", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgContract.Status.CB_Unavailable)]
        public MsgContract.Status contract_status
        {
            get { return _contract_status; }
            set { _contract_status = value; }
        }
	
        /// <summary>
        /// contract (34) is separate from contract_status (33). Nothing here keeps the two
        /// consistent, so a null contract can accompany any status value.
        /// </summary>
        private MsgContract _contract;
        [ProtoMember(34, IsRequired = false, Name=@"contract", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgContract contract
        {
            get { return _contract; }
            set { _contract = value; }
        }
	
        private MsgReviveMonsterData _revive_monster_data;
        [ProtoMember(35, IsRequired = false, Name=@"revive_monster_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgReviveMonsterData revive_monster_data
        {
            get { return _revive_monster_data; }
            set { _revive_monster_data = value; }
        }
	
        private readonly List<MsgUserSummonMonster> _user_summon_monsters = new List<MsgUserSummonMonster>();
        [ProtoMember(36, Name=@"user_summon_monsters", DataFormat = DataFormat.Default)]
        public List<MsgUserSummonMonster> user_summon_monsters
        {
            get { return _user_summon_monsters; }
        }
	
        /// <summary>
        /// special_revive_monster_data (37) and legend_revive_monster_data (59) reuse
        /// MsgReviveMonsterData from field 35. Each is its own optional field and can be null
        /// independently of the others.
        /// </summary>
        private MsgReviveMonsterData _special_revive_monster_data;
        [ProtoMember(37, IsRequired = false, Name=@"special_revive_monster_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgReviveMonsterData special_revive_monster_data
        {
            get { return _special_revive_monster_data; }
            set { _special_revive_monster_data = value; }
        }

        /// <summary>
        /// storage_monsters1 to storage_monsters3 (38 to 40) hold the same MsgUserMonster type as
        /// user_monsters (4). The field number decides which of the four lists a decoded element is
        /// added to, so an element never appears in more than one of them.
        /// </summary>
        private readonly List<MsgUserMonster> _storage_monsters1 = new List<MsgUserMonster>();
        [ProtoMember(38, Name=@"storage_monsters1", DataFormat = DataFormat.Default)]
        public List<MsgUserMonster> storage_monsters1
        {
            get { return _storage_monsters1; }
        }

        private readonly List<MsgUserMonster> _storage_monsters2 = new List<MsgUserMonster>();
        [ProtoMember(39, Name=@"storage_monsters2", DataFormat = DataFormat.Default)]
        public List<MsgUserMonster> storage_monsters2
        {
            get { return _storage_monsters2; }
        }

        private readonly List<MsgUserMonster> _storage_monsters3 = new List<MsgUserMonster>();
        [ProtoMember(40, Name=@"storage_monsters3", DataFormat = DataFormat.Default)]
        public List<MsgUserMonster> storage_monsters3
        {
            get { return _storage_monsters3; }
        }

        private MsgInfiniteDungeonHistory _infinite_dungeon;
        [ProtoMember(41, IsRequired = false, Name=@"infinite_dungeon", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgInfiniteDungeonHistory infinite_dungeon
        {
            get { return _infinite_dungeon; }
            set { _infinite_dungeon = value; }
        }

        private MsgUserStorage _user_storage;
        [ProtoMember(42, IsRequired = false, Name=@"user_storage", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserStorage user_storage
        {
            get { return _user_storage; }
            set { _user_storage = value; }
        }

        private MsgLastArenaSeasonHistory _last_arena_season_history;
        [ProtoMember(43, IsRequired = false, Name=@"last_arena_season_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgLastArenaSeasonHistory last_arena_season_history
        {
            get { return _last_arena_season_history; }
            set { _last_arena_season_history = value; }
        }
	
        /// <summary>
        /// user_ships (44) and user_ship_module_upgrade (58) are separate lists. Nothing in this
        /// class links elements of one list to elements of the other.
        /// </summary>
        private readonly List<MsgUserShip> _user_ships = new List<MsgUserShip>();
        [ProtoMember(44, Name=@"user_ships", DataFormat = DataFormat.Default)]
        public List<MsgUserShip> user_ships
        {
            get { return _user_ships; }
        }

        private MsgUserBingoData _user_bingo_data;
        [ProtoMember(45, IsRequired = false, Name=@"user_bingo_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserBingoData user_bingo_data
        {
            get { return _user_bingo_data; }
            set { _user_bingo_data = value; }
        }

        private readonly List<MsgUserMonsterSkillBook> _user_monster_skillbooks = new List<MsgUserMonsterSkillBook>();
        [ProtoMember(46, Name=@"user_monster_skillbooks", DataFormat = DataFormat.Default)]
        public List<MsgUserMonsterSkillBook> user_monster_skillbooks
        {
            get { return _user_monster_skillbooks; }
        }

        /// <summary>
        /// colossus_monster_slots (47) is a list of MsgUserMonsterSlot.
        /// user_lupin_dungeon_monster_slot (57) and user_worldboss_dungeon_monster_slot (60) each
        /// hold a single MsgUserMonsterSlot that is null when its field is absent.
        /// </summary>
        private readonly List<MsgUserMonsterSlot> _colossus_monster_slots = new List<MsgUserMonsterSlot>();
        [ProtoMember(47, Name=@"colossus_monster_slots", DataFormat = DataFormat.Default)]
        public List<MsgUserMonsterSlot> colossus_monster_slots
        {
            get { return _colossus_monster_slots; }
        }

        private MsgUserClanApprenticeHistory _apprentice_history;
        [ProtoMember(48, IsRequired = false, Name=@"apprentice_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserClanApprenticeHistory apprentice_history
        {
            get { return _apprentice_history; }
            set { _apprentice_history = value; }
        }

        private MsgUserCVCMonsterSlotList _cvc_monster_slots;
        [ProtoMember(49, IsRequired = false, Name=@"cvc_monster_slots", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserCVCMonsterSlotList cvc_monster_slots
        {
            get { return _cvc_monster_slots; }
            set { _cvc_monster_slots = value; }
        }

        /// <summary>
        /// light_contract_status (50) follows the same default rule as contract_status:
        /// CB_Unavailable both initialises it and is the value left unwritten. dark_contract_status
        /// (61) works the same way.
        /// </summary>
        private MsgContract.Status _light_contract_status = MsgContract.Status.CB_Unavailable;
        [ProtoMember(50, IsRequired = false, Name=@"light_contract_status", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgContract.Status.CB_Unavailable)]
        public MsgContract.Status light_contract_status
        {
            get { return _light_contract_status; }
            set { _light_contract_status = value; }
        }

        /// <summary>
        /// light_contract (51) and dark_contract (62) are optional MsgContract messages,
        /// independent of their status fields just as contract is of contract_status.
        /// </summary>
        private MsgContract _light_contract;
        [ProtoMember(51, IsRequired = false, Name=@"light_contract", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgContract light_contract
        {
            get { return _light_contract; }
            set { _light_contract = value; }
        }

        /// <summary>
        /// platform_type (52) uses AccountPlatformType.APT_None in both the initializer and the
        /// attribute. APT_None is therefore never written, and it is what a reader sees when field
        /// 52 is absent.
        /// </summary>
        private AccountPlatformType _platform_type = AccountPlatformType.APT_None;
        [ProtoMember(52, IsRequired = false, Name=@"platform_type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AccountPlatformType.APT_None)]
        public AccountPlatformType platform_type
        {
            get { return _platform_type; }
            set { _platform_type = value; }
        }

        /// <summary>
        /// platform_user_id (53) follows the same empty-string default as token.
        /// </summary>
        private string _platform_user_id = string.Empty;
        [ProtoMember(53, IsRequired = false, Name=@"platform_user_id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform_user_id
        {
            get { return _platform_user_id; }
            set { _platform_user_id = value; }
        }

        /// <summary>
        /// auto_change_clan_master (54): false is omitted and true is written as varint 1, so a
        /// missing field and false decode alike.
        /// </summary>
        private bool _auto_change_clan_master = default(bool);
        [ProtoMember(54, IsRequired = false, Name=@"auto_change_clan_master", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool auto_change_clan_master
        {
            get { return _auto_change_clan_master; }
            set { _auto_change_clan_master = value; }
        }

        private MsgUserCaptureFestival _user_capture_festival;
        [ProtoMember(55, IsRequired = false, Name=@"user_capture_festival", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserCaptureFestival user_capture_festival
        {
            get { return _user_capture_festival; }
            set { _user_capture_festival = value; }
        }
	
        private readonly List<MsgUserMonsterCostume> _user_monster_costume = new List<MsgUserMonsterCostume>();
        [ProtoMember(56, Name=@"user_monster_costume", DataFormat = DataFormat.Default)]
        public List<MsgUserMonsterCostume> user_monster_costume
        {
            get { return _user_monster_costume; }
        }

        private MsgUserMonsterSlot _user_lupin_dungeon_monster_slot;
        [ProtoMember(57, IsRequired = false, Name=@"user_lupin_dungeon_monster_slot", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserMonsterSlot user_lupin_dungeon_monster_slot
        {
            get { return _user_lupin_dungeon_monster_slot; }
            set { _user_lupin_dungeon_monster_slot = value; }
        }

        private readonly List<MsgUserShipModuleUpgrade> _user_ship_module_upgrade = new List<MsgUserShipModuleUpgrade>();
        [ProtoMember(58, Name=@"user_ship_module_upgrade", DataFormat = DataFormat.Default)]
        public List<MsgUserShipModuleUpgrade> user_ship_module_upgrade
        {
            get { return _user_ship_module_upgrade; }
        }

        private MsgReviveMonsterData _legend_revive_monster_data;
        [ProtoMember(59, IsRequired = false, Name=@"legend_revive_monster_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgReviveMonsterData legend_revive_monster_data
        {
            get { return _legend_revive_monster_data; }
            set { _legend_revive_monster_data = value; }
        }

        private MsgUserMonsterSlot _user_worldboss_dungeon_monster_slot;
        [ProtoMember(60, IsRequired = false, Name=@"user_worldboss_dungeon_monster_slot", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserMonsterSlot user_worldboss_dungeon_monster_slot
        {
            get { return _user_worldboss_dungeon_monster_slot; }
            set { _user_worldboss_dungeon_monster_slot = value; }
        }

        private MsgContract.Status _dark_contract_status = MsgContract.Status.CB_Unavailable;
        [ProtoMember(61, IsRequired = false, Name=@"dark_contract_status", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgContract.Status.CB_Unavailable)]
        public MsgContract.Status dark_contract_status
        {
            get { return _dark_contract_status; }
            set { _dark_contract_status = value; }
        }

        private MsgContract _dark_contract;
        [ProtoMember(62, IsRequired = false, Name=@"dark_contract", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgContract dark_contract
        {
            get { return _dark_contract; }
            set { _dark_contract = value; }
        }

        private MsgUserExplorationData _user_exploration_data;
        [ProtoMember(63, IsRequired = false, Name=@"user_exploration_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserExplorationData user_exploration_data
        {
            get { return _user_exploration_data; }
            set { _user_exploration_data = value; }
        }

        /// <summary>
        /// user_payback (64) is a single optional message, while payback (65) is a repeated list of
        /// a different type. The two decode independently.
        /// </summary>
        private MsgUserPayBackData _user_payback;
        [ProtoMember(64, IsRequired = false, Name=@"user_payback", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserPayBackData user_payback
        {
            get { return _user_payback; }
            set { _user_payback = value; }
        }

        private readonly List<MsgPayBackData> _payback = new List<MsgPayBackData>();
        [ProtoMember(65, Name=@"payback", DataFormat = DataFormat.Default)]
        public List<MsgPayBackData> payback
        {
            get { return _payback; }
        }

        private MsgUserPaymentData _user_payment;
        [ProtoMember(66, IsRequired = false, Name=@"user_payment", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserPaymentData user_payment
        {
            get { return _user_payment; }
            set { _user_payment = value; }
        }

        private MsgUserSkillBookSelectionSlotList _skill_book_selection_slot_list;
        [ProtoMember(67, IsRequired = false, Name=@"skill_book_selection_slot_list", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserSkillBookSelectionSlotList skill_book_selection_slot_list
        {
            get { return _skill_book_selection_slot_list; }
            set { _skill_book_selection_slot_list = value; }
        }

        private MsgUserBingoEventData _user_bingo_event_data;
        [ProtoMember(68, IsRequired = false, Name=@"user_bingo_event_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserBingoEventData user_bingo_event_data
        {
            get { return _user_bingo_event_data; }
            set { _user_bingo_event_data = value; }
        }

        /// <summary>
        /// clan_battle_season_state (69) defaults to ClanBattleSeasonState.CBSS_CALC in both
        /// places, so that value is never sent. Any other decoder of this message must also treat
        /// CBSS_CALC as the default for field 69, or an omitted value will read differently there.
        /// </summary>
        private ClanBattleSeasonState _clan_battle_season_state = ClanBattleSeasonState.CBSS_CALC;
        [ProtoMember(69, IsRequired = false, Name=@"clan_battle_season_state", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ClanBattleSeasonState.CBSS_CALC)]
        public ClanBattleSeasonState clan_battle_season_state
        {
            get { return _clan_battle_season_state; }
            set { _clan_battle_season_state = value; }
        }

        /// <summary>
        /// clan_member_list (70) holds MsgUserClanMember entries, the same type as the single
        /// clan_member_data at field 31, but fills its own list.
        /// </summary>
        private readonly List<MsgUserClanMember> _clan_member_list = new List<MsgUserClanMember>();
        [ProtoMember(70, Name=@"clan_member_list", DataFormat = DataFormat.Default)]
        public List<MsgUserClanMember> clan_member_list
        {
            get { return _clan_member_list; }
        }

        private MsgCaptureFestival _capture_festival;
        [ProtoMember(71, IsRequired = false, Name=@"capture_festival", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgCaptureFestival capture_festival
        {
            get { return _capture_festival; }
            set { _capture_festival = value; }
        }

        /// <summary>
        /// user_lupin_dungeon takes number 80. The declarations that follow use 81 to 84, then 72
        /// to 75, 90 to 93 and 76 to 79, so numbers do not follow declaration order in this class.
        /// Find a member by its ProtoMember number, not by its position.
        /// </summary>
        private MsgUserLupinDungeon _user_lupin_dungeon;
        [ProtoMember(80, IsRequired = false, Name=@"user_lupin_dungeon", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserLupinDungeon user_lupin_dungeon
        {
            get { return _user_lupin_dungeon; }
            set { _user_lupin_dungeon = value; }
        }

        private MsgUserColossusDungeonStageHistory _colossus_stage_history;
        [ProtoMember(81, IsRequired = false, Name=@"colossus_stage_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserColossusDungeonStageHistory colossus_stage_history
        {
            get { return _colossus_stage_history; }
            set { _colossus_stage_history = value; }
        }

        private MsgSpecialGuardianDungeonDate _special_guardian_dungeon_date;
        [ProtoMember(82, IsRequired = false, Name=@"special_guardian_dungeon_date", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgSpecialGuardianDungeonDate special_guardian_dungeon_date
        {
            get { return _special_guardian_dungeon_date; }
            set { _special_guardian_dungeon_date = value; }
        }

        /// <summary>
        /// special_guardian_dungeons (83) is a repeated list, while special_guardian_dungeon_date
        /// (82) just above it is a single optional message.
        /// </summary>
        private readonly List<MsgFriendDungeonFindHistory> _special_guardian_dungeons = new List<MsgFriendDungeonFindHistory>();
        [ProtoMember(83, Name=@"special_guardian_dungeons", DataFormat = DataFormat.Default)]
        public List<MsgFriendDungeonFindHistory> special_guardian_dungeons
        {
            get { return _special_guardian_dungeons; }
        }

        private MsgUserGoldDungeon _user_gold_dungeon;
        [ProtoMember(84, IsRequired = false, Name=@"user_gold_dungeon", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserGoldDungeon user_gold_dungeon
        {
            get { return _user_gold_dungeon; }
            set { _user_gold_dungeon = value; }
        }

        /// <summary>
        /// super_evolution_festivals uses number 72 although it is declared after 84. Readers match
        /// by number, so this placement has no effect on decoding.
        /// </summary>
        private readonly List<MsgSuperEvolutionFestival> _super_evolution_festivals = new List<MsgSuperEvolutionFestival>();
        [ProtoMember(72, Name=@"super_evolution_festivals", DataFormat = DataFormat.Default)]
        public List<MsgSuperEvolutionFestival> super_evolution_festivals
        {
            get { return _super_evolution_festivals; }
        }

        private readonly List<MsgUserCVCMember> _cvc_member_list = new List<MsgUserCVCMember>();
        [ProtoMember(73, Name=@"cvc_member_list", DataFormat = DataFormat.Default)]
        public List<MsgUserCVCMember> cvc_member_list
        {
            get { return _cvc_member_list; }
        }

        private MsgCVCPhaseHistory _user_clan_cvc_phase_history;
        [ProtoMember(74, IsRequired = false, Name=@"user_clan_cvc_phase_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgCVCPhaseHistory user_clan_cvc_phase_history
        {
            get { return _user_clan_cvc_phase_history; }
            set { _user_clan_cvc_phase_history = value; }
        }

        /// <summary>
        /// enemy_clan_cvc_phase_history (75) and the two prev_phase_history members (90, 91) share
        /// MsgCVCPhaseHistory with user_clan_cvc_phase_history (74). Only their numbers keep the
        /// four apart in the bytes.
        /// </summary>
        private MsgCVCPhaseHistory _enemy_clan_cvc_phase_history;
        [ProtoMember(75, IsRequired = false, Name=@"enemy_clan_cvc_phase_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgCVCPhaseHistory enemy_clan_cvc_phase_history
        {
            get { return _enemy_clan_cvc_phase_history; }
            set { _enemy_clan_cvc_phase_history = value; }
        }

        private MsgCVCPhaseHistory _user_clan_cvc_prev_phase_history;
        [ProtoMember(90, IsRequired = false, Name=@"user_clan_cvc_prev_phase_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgCVCPhaseHistory user_clan_cvc_prev_phase_history
        {
            get { return _user_clan_cvc_prev_phase_history; }
            set { _user_clan_cvc_prev_phase_history = value; }
        }

        private MsgCVCPhaseHistory _enemy_clan_cvc_prev_phase_history;
        [ProtoMember(91, IsRequired = false, Name=@"enemy_clan_cvc_prev_phase_history", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgCVCPhaseHistory enemy_clan_cvc_prev_phase_history
        {
            get { return _enemy_clan_cvc_prev_phase_history; }
            set { _enemy_clan_cvc_prev_phase_history = value; }
        }

        /// <summary>
        /// enemy_cvc_member_list (92) shares MsgUserCVCMember with cvc_member_list (73) but decodes
        /// into its own list.
        /// </summary>
        private readonly List<MsgUserCVCMember> _enemy_cvc_member_list = new List<MsgUserCVCMember>();
        [ProtoMember(92, Name=@"enemy_cvc_member_list", DataFormat = DataFormat.Default)]
        public List<MsgUserCVCMember> enemy_cvc_member_list
        {
            get { return _enemy_cvc_member_list; }
        }

        private MsgGachaShopEvent _curr_gacha_shop_event;
        [ProtoMember(93, IsRequired = false, Name=@"curr_gacha_shop_event", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgGachaShopEvent curr_gacha_shop_event
        {
            get { return _curr_gacha_shop_event; }
            set { _curr_gacha_shop_event = value; }
        }

        private MsgUserEventFestival _user_event_festival;
        [ProtoMember(76, IsRequired = false, Name=@"user_event_festival", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserEventFestival user_event_festival
        {
            get { return _user_event_festival; }
            set { _user_event_festival = value; }
        }

        private MsgUserMonthlyMonster _user_monthly_monster;
        [ProtoMember(77, IsRequired = false, Name=@"user_monthly_monster", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserMonthlyMonster user_monthly_monster
        {
            get { return _user_monthly_monster; }
            set { _user_monthly_monster = value; }
        }

        /// <summary>
        /// user_monthly_monster_quests (78) is a repeated list alongside the single optional
        /// user_monthly_monster (77).
        /// </summary>
        private readonly List<MsgUserMonthlyMonsterQuest> _user_monthly_monster_quests = new List<MsgUserMonthlyMonsterQuest>();
        [ProtoMember(78, Name=@"user_monthly_monster_quests", DataFormat = DataFormat.Default)]
        public List<MsgUserMonthlyMonsterQuest> user_monthly_monster_quests
        {
            get { return _user_monthly_monster_quests; }
        }

        /// <summary>
        /// running_server_events (79) is the last declared list. Like the others, it is appended to
        /// while reading and never replaced.
        /// </summary>
        private readonly List<MsgRunningServerEvent> _running_server_events = new List<MsgRunningServerEvent>();
        [ProtoMember(79, Name=@"running_server_events", DataFormat = DataFormat.Default)]
        public List<MsgRunningServerEvent> running_server_events
        {
            get { return _running_server_events; }
        }

        /// <summary>
        /// extensionObject stays null until protobuf-net meets a field number this class does not
        /// declare, or until a caller asks for it with createIfMissing true. It then holds those
        /// unknown fields, so writing the object back out reproduces them.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit implementation keeps this method off the class's public surface.
        /// Extensible.GetExtensionObject creates the backing object through the ref parameter when
        /// createIfMissing is true, and otherwise returns the current value, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A small contract holding two strings and one enum under numbers 1 to 3. Each message has its
    /// own number space, so these numbers do not clash with RspUserLogin's fields 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RspUserRegister")]
    public class RspUserRegister : IExtensible
    {
        /// <summary>
        /// private_key (1) and public_key (2) start as string.Empty to match DefaultValue(""), so
        /// an empty key is not written and a missing one reads back as empty.
        /// </summary>
        private string _private_key = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"private_key", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string private_key
        {
            get { return _private_key; }
            set { _private_key = value; }
        }

        private string _public_key = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"public_key", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string public_key
        {
            get { return _public_key; }
            set { _public_key = value; }
        }

        /// <summary>
        /// platform_type is field 3 here but field 52 in RspUserLogin. A number belongs to its own
        /// message, so the same member name can sit under different numbers in the two contracts.
        /// </summary>
        private AccountPlatformType _platform_type = AccountPlatformType.APT_None;
        [ProtoMember(3, IsRequired = false, Name=@"platform_type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AccountPlatformType.APT_None)]
        public AccountPlatformType platform_type
        {
            get { return _platform_type; }
            set { _platform_type = value; }
        }

        /// <summary>
        /// This works the same way as extensionObject in RspUserLogin: fields this contract does
        /// not declare are kept here and written back out on serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
