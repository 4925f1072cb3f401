namespace Protocol
{
  /// <summary>How a monster is got, where it is not caught in the stages (a monster's gain_type).</summary>
  [global::ProtoBuf.ProtoContract(Name=@"MonsterGainType")]
  public enum MonsterGainType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_NONE", Value=0)]
    MGT_NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_ONLY_SUMMON", Value=1)]
    MGT_ONLY_SUMMON = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"MGT_ONLY_EVOLUTION", Value=2)]
    MGT_ONLY_EVOLUTION = 2
  }
}
