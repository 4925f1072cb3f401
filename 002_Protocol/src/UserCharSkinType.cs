namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"UserCharSkinType")]
  public enum UserCharSkinType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UCS_Skin1", Value=1)]
    UCS_Skin1 = 1,
    // the first skin, under the name the game's scripts use
    Default = UCS_Skin1,
    [global::ProtoBuf.ProtoEnum(Name=@"USER_CHAR_SKIN_TYPE_FEMALE", Value=2)]
    USER_CHAR_SKIN_TYPE_FEMALE = 2,
  }
}
