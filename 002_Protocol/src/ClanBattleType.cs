/*
 * Clan battle kinds numbered 1 and 2; zero is not a member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ClanBattleType")]
  public enum ClanBattleType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ClanVs", Value=1)]
    ClanVs = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Cvc", Value=2)]
    Cvc = 2
  }
}
