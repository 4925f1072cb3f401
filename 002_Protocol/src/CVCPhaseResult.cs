/*
 * Outcome of a phase; UNEARNED is 0, so a field never set reads as UNEARNED rather than as any
 * result.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CVCPhaseResult")]
  public enum CVCPhaseResult
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UNEARNED", Value=0)]
    UNEARNED = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"WIN", Value=1)]
    WIN = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"LOSE", Value=2)]
    LOSE = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"DRAW", Value=3)]
    DRAW = 3,
  }
}
