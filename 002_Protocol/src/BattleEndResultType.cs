namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"BattleEndResultType")]
  public enum BattleEndResultType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"BERT_None", Value=1)]
    BERT_None = 1
  }
}
