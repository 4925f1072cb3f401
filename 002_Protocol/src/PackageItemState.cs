/*
 * Lists the states of a package item, each with a fixed wire value from 0 to 4. Unpurchased is 0,
 * which makes it the default for any unset field of this type.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"PackageItemState")]
  public enum PackageItemState
  {
    [global::ProtoBuf.ProtoEnum(Name=@"Unpurchased", Value=0)]
    Unpurchased = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"IS_BUY_WAITING", Value=1)]
    IS_BUY_WAITING = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"IS_BUY_Y", Value=2)]
    IS_BUY_Y = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"STATE_COMPLETE", Value=3)]
    STATE_COMPLETE = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"PACKAGE_ITEM_STATE_RE_PURCHASE_OPEN", Value=4)]
    PACKAGE_ITEM_STATE_RE_PURCHASE_OPEN = 4,
  }
}
