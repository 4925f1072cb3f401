/*
 * Enumerates the kinds of price as wire values 1 to 36, each bound by ProtoEnum to a name and a
 * value. No member is 0, so default(PriceType) is an unnamed value rather than GOLD, and a switch
 * over the named members will not match it.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"PriceType")]
  public enum PriceType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"GOLD", Value=1)]
    GOLD = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"GEM", Value=2)]
    GEM = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"CASH", Value=3)]
    CASH = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"ENERGY", Value=4)]
    ENERGY = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_POINT", Value=5)]
    SOCIAL_POINT = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_POINT", Value=6)]
    CLAN_POINT = 6,
    /// <summary>
    /// CLAN_POINT and PRICE_CLAN_POINT are separate values, 6 and 7, and compare unequal even
    /// though their names overlap.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PRICE_CLAN_POINT", Value=7)]
    PRICE_CLAN_POINT = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"CLAN_CASH", Value=8)]
    CLAN_CASH = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"PLUS_CASH", Value=9)]
    PLUS_CASH = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"GEM_FREE", Value=10)]
    GEM_FREE = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"GEM_EVENT", Value=11)]
    GEM_EVENT = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"CUBE", Value=12)]
    CUBE = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"KRW", Value=13)]
    KRW = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"BOSS_POINT", Value=14)]
    BOSS_POINT = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"BOSS_TICKET", Value=15)]
    BOSS_TICKET = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"MATE_GEM", Value=16)]
    MATE_GEM = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"MATE_POINT", Value=17)]
    MATE_POINT = 17,
    [global::ProtoBuf.ProtoEnum(Name=@"UNLIMITED_STAMINA", Value=18)]
    UNLIMITED_STAMINA = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"CASH_NORMAL", Value=19)]
    CASH_NORMAL = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"CASH_BC", Value=20)]
    CASH_BC = 20,
    [global::ProtoBuf.ProtoEnum(Name=@"CASH_EC", Value=21)]
    CASH_EC = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"CASH_FORTUNE_GOLD", Value=22)]
    CASH_FORTUNE_GOLD = 22,
    /// <summary>
    /// Only the numeric Value is encoded. Renaming a member leaves the binary format unchanged,
    /// while changing or reusing a number breaks it for peers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CurrencyOfGold", Value=23)]
    CurrencyOfGold = 23,
    [global::ProtoBuf.ProtoEnum(Name=@"google_billing_v3", Value=24)]
    google_billing_v3 = 24,
    [global::ProtoBuf.ProtoEnum(Name=@"PT_GOLD", Value=25)]
    PT_GOLD = 25,
    [global::ProtoBuf.ProtoEnum(Name=@"PT_GEM", Value=26)]
    PT_GEM = 26,
    [global::ProtoBuf.ProtoEnum(Name=@"PT_COIN", Value=27)]
    PT_COIN = 27,
    [global::ProtoBuf.ProtoEnum(Name=@"PT_POINT", Value=28)]
    PT_POINT = 28,
    [global::ProtoBuf.ProtoEnum(Name=@"PT_RUBY", Value=29)]
    PT_RUBY = 29,
    [global::ProtoBuf.ProtoEnum(Name=@"PT_RUNE", Value=30)]
    PT_RUNE = 30,
    /// <summary>
    /// Values run one by one from 31 to 36 through the PRT_ members. A PRT_ member's value has to
    /// be read from this list rather than from the digit in its name; for example, PRT_4 is 33.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_1", Value=31)]
    PRT_1 = 31,
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_2", Value=32)]
    PRT_2 = 32,
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_4", Value=33)]
    PRT_4 = 33,
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_5", Value=34)]
    PRT_5 = 34,
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_6", Value=35)]
    PRT_6 = 35,
    /// <summary>
    /// PRT_7 = 36 is the highest value in use, so a new member takes a number not yet listed, such
    /// as 37.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PRT_7", Value=36)]
    PRT_7 = 36
  }
}
