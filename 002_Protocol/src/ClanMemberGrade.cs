/*
 * Clan member grades numbered 1 to 4, from CMG_Apprentice up to CMG_MASTER; zero matches no grade.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ClanMemberGrade")]
  public enum ClanMemberGrade
  {
    [global::ProtoBuf.ProtoEnum(Name=@"CMG_Apprentice", Value=1)]
    CMG_Apprentice = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"CMG_MEMBER", Value=2)]
    CMG_MEMBER = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"CMG_VICE_MASTER", Value=3)]
    CMG_VICE_MASTER = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"CMG_MASTER", Value=4)]
    CMG_MASTER = 4
  }
}
