namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"UserCharSkinType")]
  public enum UserCharSkinType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UCS_Skin1", Value=1)]
    UCS_Skin1 = 1
  }
}
