/*
 * Season states numbered from 0, so a zero-initialised field reads as CBSS_CALC; values above 2
 * have no name.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ClanBattleSeasonState")]
  public enum ClanBattleSeasonState
  {
    [global::ProtoBuf.ProtoEnum(Name=@"CBSS_CALC", Value=0)]
    CBSS_CALC = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"END_SEASON", Value=1)]
    END_SEASON = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ClanBattleSeasonState_StartNewSeason", Value=2)]
    ClanBattleSeasonState_StartNewSeason = 2,
  }
}
