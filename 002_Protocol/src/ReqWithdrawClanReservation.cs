/*
 * Sends a single reserve flag as field 1 of a protobuf-net message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqWithdrawClanReservation")]
  public partial class ReqWithdrawClanReservation : global::ProtoBuf.IExtensible
  {
    public ReqWithdrawClanReservation() {}

    /// <summary>
    /// False is the default and writes nothing, so only true produces a field; a reader given an
    /// empty message gets false.
    /// </summary>
    private bool _reserve;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reserve", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool reserve
    {
      get { return _reserve; }
      set { _reserve = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
