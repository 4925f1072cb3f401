namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"UserCharType")]
  public enum UserCharType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UC_Male", Value=1)]
    UC_Male = 1,
    // the first character, under the name the game's scripts use
    Knight = UC_Male,
    [global::ProtoBuf.ProtoEnum(Name=@"USER_CHAR_TYPE_FEMALE", Value=2)]
    USER_CHAR_TYPE_FEMALE = 2,
  }
}
