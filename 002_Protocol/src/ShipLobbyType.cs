/*
 * Enum of ship lobby kinds, numbered 1 to 4 and sent as integers. The C# default of 0 matches none
 * of them.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ShipLobbyType")]
  public enum ShipLobbyType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT", Value=1)]
    DEFAULT = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BASIC", Value=2)]
    BASIC = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"RARE3", Value=3)]
    RARE3 = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"HANAMURA_NEKO", Value=4)]
    HANAMURA_NEKO = 4
  }
}
