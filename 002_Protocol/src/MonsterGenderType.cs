/*
 * Two gender values, 1 and 2, as protobuf enum members; a zero-initialised field matches neither.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterGenderType")]
  public enum MonsterGenderType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Mon_Gender_Type_Male", Value=1)]
    Mon_Gender_Type_Male = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Mon_Gender_Type_Female", Value=2)]
    Mon_Gender_Type_Female = 2
  }
}
