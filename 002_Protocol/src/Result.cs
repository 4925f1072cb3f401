/*
 * Numeric outcome codes that replies carry through protobuf-net, where each member's ProtoEnum
 * attribute fixes both the schema name and the integer sent on the wire. Value 0 has three names,
 * ResultOk, SUCCESS and Success, and every value from 1 to 200 has exactly one name, with no gaps.
 * Only the integer travels on the wire, so a number, once given out, must keep its meaning:
 * renaming a member leaves encoded data unchanged, but renumbering one changes what existing data
 * decodes to. Many codes look alike by name yet carry different numbers, so a check against one of
 * them never matches the others.
 */
namespace Protocol
{
  /// <summary>
  /// The ProtoContract Name is the type name in the schema protobuf-net works from, so it stays
  /// fixed even if the C# identifier changes. The underlying type is int, and protobuf writes an
  /// enum as a varint. Values 0 to 127 take one byte and 128 to 200 take two; for example, 53 fits
  /// in one byte while 128 needs two.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Result")]
  public enum Result
  {
    /// <summary>
    /// ResultOk, SUCCESS and Success all equal 0, which is also default(Result). A Result field or
    /// variable that is never assigned therefore already compares equal to each of them, and a test
    /// such as r == Result.SUCCESS also holds for ResultOk and Success.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ResultOk", Value=0)]
    ResultOk = 0,

    /// <summary>
    /// Because several names share 0, ToString and logging of a zero value may print any of the
    /// three aliases. .NET does not promise which one, so text output must not be matched against
    /// one specific name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
    SUCCESS = 0,

    /// <summary>
    /// Numbering of the single-named codes starts here at 1 and rises by one up to 200. Declaration
    /// order has no effect on the wire, because every member sets its number explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_MAGIC_SLOT_NEED_MONSTER", Value=1)]
    FAIL_MAGIC_SLOT_NEED_MONSTER = 1,

    [global::ProtoBuf.ProtoEnum(Name=@"BOOSTER_PACKAGE_ERROR_CODE_UNLOCK_CONDITION_NOT_MET", Value=2)]
    BOOSTER_PACKAGE_ERROR_CODE_UNLOCK_CONDITION_NOT_MET = 2,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_ERROR_CODE_EVENT_PERIOD_EXPIRED", Value=3)]
    SHOP_ERROR_CODE_EVENT_PERIOD_EXPIRED = 3,

    /// <summary>
    /// RES_SELFDESC_FORBIDDEN_WORD (4), RES_SELFDESC_BANNED_WORD (7) and SELFDESC_INVALID_SIZE (89)
    /// are three separate numbers with related names; a check for one of them does not catch the
    /// other two.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RES_SELFDESC_FORBIDDEN_WORD", Value=4)]
    RES_SELFDESC_FORBIDDEN_WORD = 4,

    /// <summary>
    /// Length codes are spread out: 5 here, 31 to 33 for the CLAN_*_RESTRICT_LENGTH group, 144 for
    /// NAME_INVALID_RESTRICT_LENGTH and 171 for INVALID_USER_NAME_LENGTH.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"E_INVALID_TEXT_LENGTH", Value=5)]
    E_INVALID_TEXT_LENGTH = 5,

    [global::ProtoBuf.ProtoEnum(Name=@"E_ALREADY_IN_DEFFENCE_TEAM", Value=6)]
    E_ALREADY_IN_DEFFENCE_TEAM = 6,

    [global::ProtoBuf.ProtoEnum(Name=@"RES_SELFDESC_BANNED_WORD", Value=7)]
    RES_SELFDESC_BANNED_WORD = 7,

    /// <summary>
    /// The capture-festival codes do not form one block. ERROR_CAPTURE_FESTIVAL_* takes 8, 10 to 12
    /// and 14 to 17, while CAPTURE_FESTIVAL_RANK_REWARD_ALREADY_GIVEN at 20 has no ERROR_ prefix,
    /// so grouping them by name prefix or by one number range misses members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_CANCELED_BY_ADMIN", Value=8)]
    ERROR_CAPTURE_FESTIVAL_CANCELED_BY_ADMIN = 8,

    /// <summary>
    /// ERROR_CLAN_NOT_FOUND is 9, while ERR_CLAN_NOTFOUND is 51 and CLAN_FESTIVAL_NOT_FOUND is 91.
    /// Each is its own wire value, and handling written for one does not cover the others.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CLAN_NOT_FOUND", Value=9)]
    ERROR_CLAN_NOT_FOUND = 9,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_NOT_AVAILABLE_TERM", Value=10)]
    ERROR_CAPTURE_FESTIVAL_NOT_AVAILABLE_TERM = 10,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_FINAL_NOT_AVAILABLE_TERM", Value=11)]
    ERROR_CAPTURE_FESTIVAL_FINAL_NOT_AVAILABLE_TERM = 11,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_FINALE_NEED_ITEM", Value=12)]
    ERROR_CAPTURE_FESTIVAL_FINALE_NEED_ITEM = 12,

    /// <summary>
    /// ERROR_ITEM_RETAIN_EXCEED (13), ERR_ITEM_RETAIN_EXCEED (164) and
    /// ERROR_USER_RETAIN_ITEM_EXCEED (195) differ only in name style but are three distinct
    /// numbers. A switch needs a separate case for each one it means to treat alike.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ITEM_RETAIN_EXCEED", Value=13)]
    ERROR_ITEM_RETAIN_EXCEED = 13,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_FINAL_ALREADY_RECEIVED", Value=14)]
    ERROR_CAPTURE_FESTIVAL_FINAL_ALREADY_RECEIVED = 14,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_FINAL_IS_PROCESSING_ANNIHILATION", Value=15)]
    ERROR_CAPTURE_FESTIVAL_FINAL_IS_PROCESSING_ANNIHILATION = 15,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_NOT_AVAILABLE_WAVE", Value=16)]
    ERROR_CAPTURE_FESTIVAL_NOT_AVAILABLE_WAVE = 16,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CAPTURE_FESTIVAL_BONUS_ALREADY_SELECTED", Value=17)]
    ERROR_CAPTURE_FESTIVAL_BONUS_ALREADY_SELECTED = 17,

    [global::ProtoBuf.ProtoEnum(Name=@"ATTACHED_OTHER_USER_NAMING_CARD", Value=18)]
    ATTACHED_OTHER_USER_NAMING_CARD = 18,

    [global::ProtoBuf.ProtoEnum(Name=@"UNAVAILABLE_ID", Value=19)]
    UNAVAILABLE_ID = 19,

    [global::ProtoBuf.ProtoEnum(Name=@"CAPTURE_FESTIVAL_RANK_REWARD_ALREADY_GIVEN", Value=20)]
    CAPTURE_FESTIVAL_RANK_REWARD_ALREADY_GIVEN = 20,

    /// <summary>
    /// The CLAN_ codes from 21 to 27 form a contiguous run, but other clan-named codes sit at 31 to
    /// 33, 37 to 45, 67, 68, 70 and 147. No single range check covers every clan-named value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_USER_NOT_EXIST", Value=21)]
    CLAN_USER_NOT_EXIST = 21,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_ONLY_MASTER", Value=22)]
    CLAN_ONLY_MASTER = 22,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_VICE_MEMBER_FULL", Value=23)]
    CLAN_VICE_MEMBER_FULL = 23,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_ONLY_MASTER_OR_VICE", Value=24)]
    CLAN_ONLY_MASTER_OR_VICE = 24,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_ONLY_ONETIME_ONE_MEMBER", Value=25)]
    CLAN_ONLY_ONETIME_ONE_MEMBER = 25,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_APPRENTICE_USING", Value=26)]
    CLAN_APPRENTICE_USING = 26,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_APPLY_REWARD_NOT_EXIST", Value=27)]
    CLAN_APPLY_REWARD_NOT_EXIST = 27,

    /// <summary>
    /// USER_BANNED_BY_GM is 28, USER_BANNED_CLAN_VS_RESERVE is 30 and USER_BANNED is 46; testing
    /// only for USER_BANNED leaves the other two unmatched.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"USER_BANNED_BY_GM", Value=28)]
    USER_BANNED_BY_GM = 28,

    [global::ProtoBuf.ProtoEnum(Name=@"TABLE_KEY_NOT_FOUND", Value=29)]
    TABLE_KEY_NOT_FOUND = 29,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_BANNED_CLAN_VS_RESERVE", Value=30)]
    USER_BANNED_CLAN_VS_RESERVE = 30,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_ANOUNCE_RESTRICT_LENGTH", Value=31)]
    CLAN_ANOUNCE_RESTRICT_LENGTH = 31,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_DESC_RESTRICT_LENGTH", Value=32)]
    CLAN_DESC_RESTRICT_LENGTH = 32,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_COMMENT_RESTRICT_LENGTH", Value=33)]
    CLAN_COMMENT_RESTRICT_LENGTH = 33,

    /// <summary>
    /// Name rejections take five unrelated numbers: FORBIDDEN_NAME 34, NAME_NOT_ALLOWED 35,
    /// NAME_FORBIDDEN_WORD 88, NAME_INVALID_FORBIDDEN 143 and FORBIDDEN_USER_NAME 170.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FORBIDDEN_NAME", Value=34)]
    FORBIDDEN_NAME = 34,

    [global::ProtoBuf.ProtoEnum(Name=@"NAME_NOT_ALLOWED", Value=35)]
    NAME_NOT_ALLOWED = 35,

    [global::ProtoBuf.ProtoEnum(Name=@"MORE_NAME_AFTER_TOLERANCE", Value=36)]
    MORE_NAME_AFTER_TOLERANCE = 36,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_DESTROY_BANNED_CLAN_VS_RESERVE", Value=37)]
    CLAN_DESTROY_BANNED_CLAN_VS_RESERVE = 37,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_GVC_SEASON_END", Value=38)]
    CLAN_GVC_SEASON_END = 38,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_ONLY_3_VICE_MASTERS", Value=39)]
    CLAN_ONLY_3_VICE_MASTERS = 39,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_ONLY_CLANMASTER_CAN_MNG", Value=40)]
    CLAN_ONLY_CLANMASTER_CAN_MNG = 40,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_SAME_CLAN_USER", Value=41)]
    CLAN_SAME_CLAN_USER = 41,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_ONLY_CLANMASTERorVICEMASTER_CAN_BAN", Value=42)]
    CLAN_ONLY_CLANMASTERorVICEMASTER_CAN_BAN = 42,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_MEMBER_GRADE_CANT_CHANGED", Value=43)]
    CLAN_MEMBER_GRADE_CANT_CHANGED = 43,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_CANT_CHANGE_YOURSELF", Value=44)]
    CLAN_CANT_CHANGE_YOURSELF = 44,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_OTHER_CLANMASTER_ON_OFFLINE", Value=45)]
    CLAN_OTHER_CLANMASTER_ON_OFFLINE = 45,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_BANNED", Value=46)]
    USER_BANNED = 46,

    /// <summary>
    /// The block from 47 to 64 is mostly CVC-named, with mixed prefixes: ERR_, CVC_,
    /// NOT_ENOUGH_CVC_ and ALLIANCE_CVC_. ERR_CLAN_NOTFOUND (51) and NOT_ENOUGH_ENERGY (53) sit
    /// inside it without the CVC tag, so a range test over 47 to 64 also takes in those two.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ERR_UNABLE_ATTACK_CVC", Value=47)]
    ERR_UNABLE_ATTACK_CVC = 47,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_OPEN_CVC_BATTLE", Value=48)]
    ERR_NOT_OPEN_CVC_BATTLE = 48,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_CVC_APPLY_PERIOD", Value=49)]
    ERR_CVC_APPLY_PERIOD = 49,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_NOT_OPEN_CVC_DEFENCE", Value=50)]
    ERR_NOT_OPEN_CVC_DEFENCE = 50,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_CLAN_NOTFOUND", Value=51)]
    ERR_CLAN_NOTFOUND = 51,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_CVC_SEASON_END", Value=52)]
    ERR_CVC_SEASON_END = 52,

    /// <summary>
    /// NOT_ENOUGH_ENERGY (53), NEED_ENERGY (134) and ERROR_USER_ENERGY_SHORT (192) are three
    /// separate energy codes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_ENERGY", Value=53)]
    NOT_ENOUGH_ENERGY = 53,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_ANOTHER_FIGHTING", Value=54)]
    CVC_ANOTHER_FIGHTING = 54,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_NOT_ENOUGH_BATTLE_COUNT", Value=55)]
    CVC_NOT_ENOUGH_BATTLE_COUNT = 55,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_BATTLE_CLOSED", Value=56)]
    CVC_BATTLE_CLOSED = 56,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_PHASE_TIME_OVER", Value=57)]
    CVC_PHASE_TIME_OVER = 57,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_NO_CLAN_SEASON", Value=58)]
    CVC_NO_CLAN_SEASON = 58,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_NO_ENTRY", Value=59)]
    CVC_NO_ENTRY = 59,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_CANDIDATE_SELECT_END", Value=60)]
    CVC_CANDIDATE_SELECT_END = 60,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_ALREADY_ATTENDANCE_EXIST", Value=61)]
    CVC_ALREADY_ATTENDANCE_EXIST = 61,

    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CVC_CANDIDATE_MEMBERS", Value=62)]
    NOT_ENOUGH_CVC_CANDIDATE_MEMBERS = 62,

    [global::ProtoBuf.ProtoEnum(Name=@"CVC_NOT_ENOUGH_CANDIDATE_MEMBERS_COUNT", Value=63)]
    CVC_NOT_ENOUGH_CANDIDATE_MEMBERS_COUNT = 63,

    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CVC_CANDIDATE_SELECT_BLOCKED_FOR_UPDATE", Value=64)]
    ALLIANCE_CVC_CANDIDATE_SELECT_BLOCKED_FOR_UPDATE = 64,

    [global::ProtoBuf.ProtoEnum(Name=@"NO_FIND_FRIEND", Value=65)]
    NO_FIND_FRIEND = 65,

    [global::ProtoBuf.ProtoEnum(Name=@"NO_FIND_FRIEND_UID", Value=66)]
    NO_FIND_FRIEND_UID = 66,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_EMBLEM_CHANGE_INVALID_KICK", Value=67)]
    CLAN_EMBLEM_CHANGE_INVALID_KICK = 67,

    [global::ProtoBuf.ProtoEnum(Name=@"CANT_CHANGE_CLAN_STATE", Value=68)]
    CANT_CHANGE_CLAN_STATE = 68,

    /// <summary>
    /// Currency shortfalls are spread widely, each as its own wire value: INSUFFICIENT_COIN 69,
    /// NOT_ENOUGH_MONEY 72, FAIL_CURRENCY 120, USER_RECEIPT_NOT_ENOUGH_MONSTER_COIN 125,
    /// BILLING_NOT_ENOUGH_CASH 146, LESS_JEWEL 154, PURCHASE_FAIL_NOT_ENOUGH_RUBY 159,
    /// SHOP_CURRENCY_NOT_ENOUGH 185 and ERROR_USER_GEM_INSUFFICIENT 188.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"INSUFFICIENT_COIN", Value=69)]
    INSUFFICIENT_COIN = 69,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_EMBLEM_BUY_INVALID_BEFOR_RANK", Value=70)]
    CLAN_EMBLEM_BUY_INVALID_BEFOR_RANK = 70,

    [global::ProtoBuf.ProtoEnum(Name=@"NOT_CORRECT_REWARD_TIME", Value=71)]
    NOT_CORRECT_REWARD_TIME = 71,

    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_MONEY", Value=72)]
    NOT_ENOUGH_MONEY = 72,

    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_DUNGEON_HISTORY", Value=73)]
    INVALID_DUNGEON_HISTORY = 73,

    [global::ProtoBuf.ProtoEnum(Name=@"RET_SHOP_BUY_ITEM_TIME_CHECK", Value=74)]
    RET_SHOP_BUY_ITEM_TIME_CHECK = 74,

    [global::ProtoBuf.ProtoEnum(Name=@"RET_PACKAGE_CASH_COUNT_OVER_ERROR", Value=75)]
    RET_PACKAGE_CASH_COUNT_OVER_ERROR = 75,

    [global::ProtoBuf.ProtoEnum(Name=@"RET_PACKAGE_CASH_COUNT_TIME_OVER_ERROR", Value=76)]
    RET_PACKAGE_CASH_COUNT_TIME_OVER_ERROR = 76,

    [global::ProtoBuf.ProtoEnum(Name=@"RET_SHOP_PURCHASE_INCOMPLETE", Value=77)]
    RET_SHOP_PURCHASE_INCOMPLETE = 77,

    /// <summary>
    /// Full-inventory and out-of-slot codes are likewise scattered, at 78, 97, 103, 130, 161 and
    /// 191; a handler for one of them does not see the rest.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RET_GACHA_SOULSTONE_INVENTORY_FULL", Value=78)]
    RET_GACHA_SOULSTONE_INVENTORY_FULL = 78,

    [global::ProtoBuf.ProtoEnum(Name=@"TIME_OVER", Value=79)]
    TIME_OVER = 79,

    /// <summary>
    /// Purchase-limit codes appear at 75, 76, 80, 133, 174 and 175 rather than in one run.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_COUNT_EXCEED", Value=80)]
    PURCHASE_COUNT_EXCEED = 80,

    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_CRAFTING_UNAVAILABLE", Value=81)]
    EQUIP_CRAFTING_UNAVAILABLE = 81,

    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_COST_NOT_ENOUGH", Value=82)]
    EQUIP_COST_NOT_ENOUGH = 82,

    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_NOT_ENOUGH", Value=83)]
    ITEM_NOT_ENOUGH = 83,

    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_FRIEND_GIFTS", Value=84)]
    NOT_ENOUGH_FRIEND_GIFTS = 84,

    /// <summary>
    /// NOT_FOUND at 85 stands on its own and does not group the specific lookups such as
    /// TABLE_KEY_NOT_FOUND 29, USER_NOT_FOUND 92 or MONSTER_NOT_FOUND 127. Nothing in the enum
    /// links them.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=85)]
    NOT_FOUND = 85,

    [global::ProtoBuf.ProtoEnum(Name=@"CANNOT_USE_ID", Value=86)]
    CANNOT_USE_ID = 86,

    /// <summary>
    /// INVALID_PARAM is 87 and ERR_INVALID_PARAM is 167; the two names differ only by prefix yet
    /// decode to different numbers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_PARAM", Value=87)]
    INVALID_PARAM = 87,

    [global::ProtoBuf.ProtoEnum(Name=@"NAME_FORBIDDEN_WORD", Value=88)]
    NAME_FORBIDDEN_WORD = 88,

    [global::ProtoBuf.ProtoEnum(Name=@"SELFDESC_INVALID_SIZE", Value=89)]
    SELFDESC_INVALID_SIZE = 89,

    [global::ProtoBuf.ProtoEnum(Name=@"FREE_FORMAT_CONTENT_DUPLICATED", Value=90)]
    FREE_FORMAT_CONTENT_DUPLICATED = 90,

    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_FESTIVAL_NOT_FOUND", Value=91)]
    CLAN_FESTIVAL_NOT_FOUND = 91,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_FOUND", Value=92)]
    USER_NOT_FOUND = 92,

    [global::ProtoBuf.ProtoEnum(Name=@"INETERNAL_ID_DECODING_FAIL", Value=93)]
    INETERNAL_ID_DECODING_FAIL = 93,

    [global::ProtoBuf.ProtoEnum(Name=@"USTR_NO_SUCH_ITEM", Value=94)]
    USTR_NO_SUCH_ITEM = 94,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_INVALID_FULLNESS", Value=95)]
    FAIL_INVALID_FULLNESS = 95,

    [global::ProtoBuf.ProtoEnum(Name=@"NOT_EXIST_ITEM_UID", Value=96)]
    NOT_EXIST_ITEM_UID = 96,

    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_SLOT_FOR_SOULSTONE", Value=97)]
    NOT_ENOUGH_SLOT_FOR_SOULSTONE = 97,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_NOT_FIND_ITEM", Value=98)]
    FAIL_NOT_FIND_ITEM = 98,

    [global::ProtoBuf.ProtoEnum(Name=@"LUPIN_DUNGEON_CLOSED", Value=99)]
    LUPIN_DUNGEON_CLOSED = 99,

    [global::ProtoBuf.ProtoEnum(Name=@"LUPIN_CLUE_SHORT", Value=100)]
    LUPIN_CLUE_SHORT = 100,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_EQUIP_SAME_PART_EQUIP_IS_LOCKED", Value=101)]
    FAIL_EQUIP_SAME_PART_EQUIP_IS_LOCKED = 101,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_EQUIP_PART_TYPE_IS_NOT_SAME", Value=102)]
    FAIL_EQUIP_PART_TYPE_IS_NOT_SAME = 102,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_INVENTORY_EQUIP_CNT_IS_FULL", Value=103)]
    FAIL_INVENTORY_EQUIP_CNT_IS_FULL = 103,

    /// <summary>
    /// Gold shortfall has six numbers: FAIL_GOLD_INSUFFICIENT 104, SUMMON_NOT_ENOUGH_GOLD 109,
    /// PAYMENT_GOLD_NOT_ENOUGH 122, BILLING_NOT_ENOUGH_GOLD 153, ERROR_USER_GOLD_INSUFFICIENT 189
    /// and ErrorUserGoldInsufficient 190.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_GOLD_INSUFFICIENT", Value=104)]
    FAIL_GOLD_INSUFFICIENT = 104,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_MONSTER_BEYOND_HAS_NOT_MAX_LEVEL", Value=105)]
    ERR_MONSTER_BEYOND_HAS_NOT_MAX_LEVEL = 105,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_MONSTER_BEYOND_NOT_ENOUGH_ITEM", Value=106)]
    ERR_MONSTER_BEYOND_NOT_ENOUGH_ITEM = 106,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_MONSTER_TEAM_EIDT_LOCKED", Value=107)]
    ERR_MONSTER_TEAM_EIDT_LOCKED = 107,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_MONSTER_TEAM_EIDT_REPRESENTATION_LOCKED", Value=108)]
    ERR_MONSTER_TEAM_EIDT_REPRESENTATION_LOCKED = 108,

    [global::ProtoBuf.ProtoEnum(Name=@"SUMMON_NOT_ENOUGH_GOLD", Value=109)]
    SUMMON_NOT_ENOUGH_GOLD = 109,

    [global::ProtoBuf.ProtoEnum(Name=@"SUMMON_CAPTURE_DATE_INALID", Value=110)]
    SUMMON_CAPTURE_DATE_INALID = 110,

    [global::ProtoBuf.ProtoEnum(Name=@"UNITE_MONSTER_NOT_FOUND", Value=111)]
    UNITE_MONSTER_NOT_FOUND = 111,

    [global::ProtoBuf.ProtoEnum(Name=@"LOCK_UNLOCK_MONSTER_NOT_FOUND", Value=112)]
    LOCK_UNLOCK_MONSTER_NOT_FOUND = 112,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_MON_ALREADY_FRIEND_ARENA", Value=113)]
    FAIL_MON_ALREADY_FRIEND_ARENA = 113,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_MON_ALREADY_FRIEND_DEFENCE", Value=114)]
    FAIL_MON_ALREADY_FRIEND_DEFENCE = 114,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_MON_FORCED_LOCK", Value=115)]
    FAIL_MON_FORCED_LOCK = 115,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_MIN_MONSTER_UID", Value=116)]
    FAIL_MIN_MONSTER_UID = 116,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_PRECONDITION_REPRESENT_MONSTER", Value=117)]
    FAIL_PRECONDITION_REPRESENT_MONSTER = 117,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_PRECONDITION_LOCKED_MONSTER", Value=118)]
    FAIL_PRECONDITION_LOCKED_MONSTER = 118,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_PRECONDITION_EMPTY_INVENTORY", Value=119)]
    FAIL_PRECONDITION_EMPTY_INVENTORY = 119,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_CURRENCY", Value=120)]
    FAIL_CURRENCY = 120,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_MON_REVIVE_EXPIRED", Value=121)]
    FAIL_MON_REVIVE_EXPIRED = 121,

    [global::ProtoBuf.ProtoEnum(Name=@"PAYMENT_GOLD_NOT_ENOUGH", Value=122)]
    PAYMENT_GOLD_NOT_ENOUGH = 122,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_RECEIPT_LACK_TOTAL_GACHA_STONE", Value=123)]
    USER_RECEIPT_LACK_TOTAL_GACHA_STONE = 123,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_RECEIPT_NOT_ENOUGH_PREMIUM_E_CASH", Value=124)]
    USER_RECEIPT_NOT_ENOUGH_PREMIUM_E_CASH = 124,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_RECEIPT_NOT_ENOUGH_MONSTER_COIN", Value=125)]
    USER_RECEIPT_NOT_ENOUGH_MONSTER_COIN = 125,

    [global::ProtoBuf.ProtoEnum(Name=@"LACK_SUPER_STONE", Value=126)]
    LACK_SUPER_STONE = 126,

    [global::ProtoBuf.ProtoEnum(Name=@"MONSTER_NOT_FOUND", Value=127)]
    MONSTER_NOT_FOUND = 127,

    /// <summary>
    /// This is the first value that needs two varint bytes on the wire: 127 still fits in one byte,
    /// but 128 does not.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_LIMIT_COUNT", Value=128)]
    GAME_LIMIT_COUNT = 128,

    [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED_EVENT", Value=129)]
    EXPIRED_EVENT = 129,

    [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_SOUL_STONE_FULL", Value=130)]
    INVENTORY_SOUL_STONE_FULL = 130,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_NO_ENABLED_PROMISE", Value=131)]
    ERROR_NO_ENABLED_PROMISE = 131,

    [global::ProtoBuf.ProtoEnum(Name=@"PERSONAL_OFFER_TIME_EXCEED", Value=132)]
    PERSONAL_OFFER_TIME_EXCEED = 132,

    [global::ProtoBuf.ProtoEnum(Name=@"PROMISE_PACKAGE_PURCHASE_LIMIT_EXCEED", Value=133)]
    PROMISE_PACKAGE_PURCHASE_LIMIT_EXCEED = 133,

    [global::ProtoBuf.ProtoEnum(Name=@"NEED_ENERGY", Value=134)]
    NEED_ENERGY = 134,

    /// <summary>
    /// The exploration codes from 135 to 142 are one contiguous run of eight values, unlike most
    /// groups here.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_OPENED_EXPLOARTION", Value=135)]
    NOT_OPENED_EXPLOARTION = 135,

    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_EXPLORATION_EXIST", Value=136)]
    ALREADY_EXPLORATION_EXIST = 136,

    [global::ProtoBuf.ProtoEnum(Name=@"EXPLORATION_NO_RECEIVE_REWARD", Value=137)]
    EXPLORATION_NO_RECEIVE_REWARD = 137,

    [global::ProtoBuf.ProtoEnum(Name=@"EXPLORATION_USED_MONSTER", Value=138)]
    EXPLORATION_USED_MONSTER = 138,

    [global::ProtoBuf.ProtoEnum(Name=@"EXPLORATION_NO_TIME", Value=139)]
    EXPLORATION_NO_TIME = 139,

    [global::ProtoBuf.ProtoEnum(Name=@"EXPLORATION_NO_ITEM", Value=140)]
    EXPLORATION_NO_ITEM = 140,

    [global::ProtoBuf.ProtoEnum(Name=@"EXPLORATION_INVALID_DATA", Value=141)]
    EXPLORATION_INVALID_DATA = 141,

    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_GET_EXPLORATION_REWARD", Value=142)]
    ALREADY_GET_EXPLORATION_REWARD = 142,

    [global::ProtoBuf.ProtoEnum(Name=@"NAME_INVALID_FORBIDDEN", Value=143)]
    NAME_INVALID_FORBIDDEN = 143,

    [global::ProtoBuf.ProtoEnum(Name=@"NAME_INVALID_RESTRICT_LENGTH", Value=144)]
    NAME_INVALID_RESTRICT_LENGTH = 144,

    [global::ProtoBuf.ProtoEnum(Name=@"FAIL_CHANGE_NAME_UNAVAILABLE_SACRED", Value=145)]
    FAIL_CHANGE_NAME_UNAVAILABLE_SACRED = 145,

    [global::ProtoBuf.ProtoEnum(Name=@"BILLING_NOT_ENOUGH_CASH", Value=146)]
    BILLING_NOT_ENOUGH_CASH = 146,

    [global::ProtoBuf.ProtoEnum(Name=@"BILLING_CLAN_NOT_ENOUGH_POINT", Value=147)]
    BILLING_CLAN_NOT_ENOUGH_POINT = 147,

    [global::ProtoBuf.ProtoEnum(Name=@"BILLING_NOT_ENOUGH_BOSS_TICKET", Value=148)]
    BILLING_NOT_ENOUGH_BOSS_TICKET = 148,

    [global::ProtoBuf.ProtoEnum(Name=@"BILLING_NOT_ENOUGH_BOSS_POINT", Value=149)]
    BILLING_NOT_ENOUGH_BOSS_POINT = 149,

    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_RESOURCE_COUNT", Value=150)]
    INVALID_RESOURCE_COUNT = 150,

    [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_LACK_SKILL_BOOK", Value=151)]
    INVENTORY_LACK_SKILL_BOOK = 151,

    [global::ProtoBuf.ProtoEnum(Name=@"FUSION_SKILLBOOK_SELECTION_COUNT_MISMATHCH", Value=152)]
    FUSION_SKILLBOOK_SELECTION_COUNT_MISMATHCH = 152,

    [global::ProtoBuf.ProtoEnum(Name=@"BILLING_NOT_ENOUGH_GOLD", Value=153)]
    BILLING_NOT_ENOUGH_GOLD = 153,

    [global::ProtoBuf.ProtoEnum(Name=@"LESS_JEWEL", Value=154)]
    LESS_JEWEL = 154,

    [global::ProtoBuf.ProtoEnum(Name=@"LESS_SOCIAL_POINT", Value=155)]
    LESS_SOCIAL_POINT = 155,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_ITEM_MATERIALS_NOT_ENOUGH", Value=156)]
    USER_ITEM_MATERIALS_NOT_ENOUGH = 156,

    [global::ProtoBuf.ProtoEnum(Name=@"USER_ITEM_LIMIT_COUNT_OVER", Value=157)]
    USER_ITEM_LIMIT_COUNT_OVER = 157,

    [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_FAIL_NOT_ENOUGH_POINT", Value=158)]
    PURCHASE_FAIL_NOT_ENOUGH_POINT = 158,

    [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_FAIL_NOT_ENOUGH_RUBY", Value=159)]
    PURCHASE_FAIL_NOT_ENOUGH_RUBY = 159,

    [global::ProtoBuf.ProtoEnum(Name=@"DIVIDE_BEYOND_FAIL_NOT_ENOUGH_ITEM", Value=160)]
    DIVIDE_BEYOND_FAIL_NOT_ENOUGH_ITEM = 160,

    [global::ProtoBuf.ProtoEnum(Name=@"INVEN_FULL", Value=161)]
    INVEN_FULL = 161,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_SUPER_EVOLUTION_FESTIVAL_END", Value=162)]
    ERROR_SUPER_EVOLUTION_FESTIVAL_END = 162,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ITEM_NOT_EXIST", Value=163)]
    ERROR_ITEM_NOT_EXIST = 163,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_ITEM_RETAIN_EXCEED", Value=164)]
    ERR_ITEM_RETAIN_EXCEED = 164,

    /// <summary>
    /// ERR_FATAL (165) and ERR_UNKNOWN (166) are ordinary members with no special numeric position.
    /// Neither is zero or the highest value, so nothing in the enum makes either of them a
    /// catch-all for numbers it does not list.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ERR_FATAL", Value=165)]
    ERR_FATAL = 165,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_UNKNOWN", Value=166)]
    ERR_UNKNOWN = 166,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_INVALID_PARAM", Value=167)]
    ERR_INVALID_PARAM = 167,

    [global::ProtoBuf.ProtoEnum(Name=@"ERR_SUPER_STONE_CRAFT_IN_PROGRESS", Value=168)]
    ERR_SUPER_STONE_CRAFT_IN_PROGRESS = 168,

    [global::ProtoBuf.ProtoEnum(Name=@"RUNE_NOT_ENOUGH", Value=169)]
    RUNE_NOT_ENOUGH = 169,

    [global::ProtoBuf.ProtoEnum(Name=@"FORBIDDEN_USER_NAME", Value=170)]
    FORBIDDEN_USER_NAME = 170,

    [global::ProtoBuf.ProtoEnum(Name=@"INVALID_USER_NAME_LENGTH", Value=171)]
    INVALID_USER_NAME_LENGTH = 171,

    [global::ProtoBuf.ProtoEnum(Name=@"EXIST_RECORD", Value=172)]
    EXIST_RECORD = 172,

    /// <summary>
    /// This is the third alias of 0. It is declared between 172 and 173, but its explicit Value
    /// keeps it at zero, and the next member continues from 172. Enum.GetValues(typeof(Result))
    /// returns 0 once for each alias, so building a dictionary keyed by every value in that array
    /// fails on the repeated key.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=0)]
    Success = 0,

    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_DATA", Value=173)]
    NOT_ENOUGH_DATA = 173,

    [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_TIME_EXCEED", Value=174)]
    PURCHASE_TIME_EXCEED = 174,

    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_PURCHASE", Value=175)]
    ALREADY_PURCHASE = 175,

    [global::ProtoBuf.ProtoEnum(Name=@"MONTHLY_MONSTER_NOT_FOUND_SEASON", Value=176)]
    MONTHLY_MONSTER_NOT_FOUND_SEASON = 176,

    [global::ProtoBuf.ProtoEnum(Name=@"MONTHLY_MONSTER_TOO_EARLY_TO_REQUEST_REWARD", Value=177)]
    MONTHLY_MONSTER_TOO_EARLY_TO_REQUEST_REWARD = 177,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_PREV_PURCHASE_PURCHASED", Value=178)]
    SHOP_PREV_PURCHASE_PURCHASED = 178,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_PREV_PURCHASE", Value=179)]
    SHOP_PREV_PURCHASE = 179,

    /// <summary>
    /// SHOP_RECEIPT_* fills 180 to 184, and the two store verification codes follow at 186 and 187,
    /// with SHOP_CURRENCY_NOT_ENOUGH at 185 between them.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_RECEIPT_FAIL_IN_RECEIPT", Value=180)]
    SHOP_RECEIPT_FAIL_IN_RECEIPT = 180,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_RECEIPT_FAIL_DUPLICATED_TOKEN", Value=181)]
    SHOP_RECEIPT_FAIL_DUPLICATED_TOKEN = 181,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_RECEIPT_TRANSACTION_ID", Value=182)]
    SHOP_RECEIPT_TRANSACTION_ID = 182,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_RECEIPT_UNKNOWN_PRODUCT_ID", Value=183)]
    SHOP_RECEIPT_UNKNOWN_PRODUCT_ID = 183,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_RECEIPT_UNKNOWN_STORE_KEY", Value=184)]
    SHOP_RECEIPT_UNKNOWN_STORE_KEY = 184,

    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_CURRENCY_NOT_ENOUGH", Value=185)]
    SHOP_CURRENCY_NOT_ENOUGH = 185,

    [global::ProtoBuf.ProtoEnum(Name=@"APPLE_IAP_VERIFICATION_ERROR", Value=186)]
    APPLE_IAP_VERIFICATION_ERROR = 186,

    [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_IAP_VERIFICATION_ERROR", Value=187)]
    GOOGLE_IAP_VERIFICATION_ERROR = 187,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_GEM_INSUFFICIENT", Value=188)]
    ERROR_USER_GEM_INSUFFICIENT = 188,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_GOLD_INSUFFICIENT", Value=189)]
    ERROR_USER_GOLD_INSUFFICIENT = 189,

    /// <summary>
    /// ErrorUserGoldInsufficient (190) sits right after ERROR_USER_GOLD_INSUFFICIENT (189). C#
    /// names are case-sensitive, so these are two members with two wire values.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ErrorUserGoldInsufficient", Value=190)]
    ErrorUserGoldInsufficient = 190,

    [global::ProtoBuf.ProtoEnum(Name=@"BONUS_USER_MONSTER_INVEN_FULL", Value=191)]
    BONUS_USER_MONSTER_INVEN_FULL = 191,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_ENERGY_SHORT", Value=192)]
    ERROR_USER_ENERGY_SHORT = 192,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_ARENA_TICKET_SHORT", Value=193)]
    ERROR_USER_ARENA_TICKET_SHORT = 193,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_ITEM_EXCEED", Value=194)]
    ERROR_USER_ITEM_EXCEED = 194,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_RETAIN_ITEM_EXCEED", Value=195)]
    ERROR_USER_RETAIN_ITEM_EXCEED = 195,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_OREGINSOURCE_EXCEED", Value=196)]
    ERROR_USER_OREGINSOURCE_EXCEED = 196,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_MONSTER_UID_NOT_EXIST", Value=197)]
    ERROR_USER_MONSTER_UID_NOT_EXIST = 197,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_ARENA_POINT_SHORT", Value=198)]
    ERROR_USER_ARENA_POINT_SHORT = 198,

    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_DUNGEON_TICKET_SHORT", Value=199)]
    ERROR_DUNGEON_TICKET_SHORT = 199,

    /// <summary>
    /// 200 is the highest value, so a new code takes 201 or above. Reusing any number from 0 to 200
    /// would change what an existing integer on the wire means.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INET_USER_ENOTHER_PLACE_EXIST", Value=200)]
    ERROR_INET_USER_ENOTHER_PLACE_EXIST = 200,
  }
}
