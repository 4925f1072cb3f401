/*
 * Response message with no fields. protobuf-net needs its parameterless constructor to create it,
 * and it keeps any unrecognised fields as extension data.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspWithdrawClanReservation")]
  public partial class RspWithdrawClanReservation : global::ProtoBuf.IExtensible
  {
    public RspWithdrawClanReservation() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
