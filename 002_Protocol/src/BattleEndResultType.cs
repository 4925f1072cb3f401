/*
 * Battle outcomes carried as protobuf enum values 1 to 6, plus uppercase aliases.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"BattleEndResultType")]
  public enum BattleEndResultType
  {
    /// <summary>
    /// Because numbering starts at 1, the default value 0 matches no member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BERT_None", Value=1)]
    BERT_None = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Win", Value=2)]
    Win = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Lose", Value=3)]
    Lose = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Draw", Value=4)]
    Draw = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"Dead", Value=5)]
    Dead = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"ConfederationLose", Value=6)]
    ConfederationLose = 6,
    // The names the clan versus clan result reads for the same results.
    VICTORY = Win,
    DEFEAT = Lose,
    DRAW = Draw
  }
}
