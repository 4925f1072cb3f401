namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ClanMemberGrade")]
  public enum ClanMemberGrade
  {
    [global::ProtoBuf.ProtoEnum(Name=@"CMG_Apprentice", Value=1)]
    CMG_Apprentice = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"CMG_MASTER", Value=4)]
    CMG_MASTER = 4
  }
}
