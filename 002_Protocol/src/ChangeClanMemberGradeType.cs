/*
 * Kinds of clan grade change as protobuf enum values 0 to 3; since 0 is WithdrawViceMaster, a
 * zero-initialised field already reads as that change.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ChangeClanMemberGradeType")]
  public enum ChangeClanMemberGradeType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"WithdrawViceMaster", Value=0)]
    WithdrawViceMaster = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"AppointViceMaster", Value=1)]
    AppointViceMaster = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BY_MASTER_TO_MEMBER", Value=2)]
    BY_MASTER_TO_MEMBER = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"BY_MASTER_TO_VICE_MASTER", Value=3)]
    BY_MASTER_TO_VICE_MASTER = 3,
  }
}
