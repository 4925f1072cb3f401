namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CVCSeasonState")]
  public enum CVCSeasonState
  {
    [global::ProtoBuf.ProtoEnum(Name=@"PHASE_RESULT", Value=0)]
    PHASE_RESULT = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"SEASON_END", Value=1)]
    SEASON_END = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"PLAY", Value=2)]
    PLAY = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"GRACE_PERIOD", Value=3)]
    GRACE_PERIOD = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"BEFORE_START", Value=4)]
    BEFORE_START = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"AVAILABLE", Value=5)]
    AVAILABLE = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"ON_AIR", Value=7)]
    ON_AIR = 7,
    // the running battle: the same value as PLAY under the name the ship bonus uses
    BATTLE = PLAY,
  }
}
