/*
 * Protobuf-net contract reporting a single unsigned 32-bit bonus_ticket_count under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCaptureFestivalBonusTicket")]
  public partial class RspCaptureFestivalBonusTicket : global::ProtoBuf.IExtensible
  {
    public RspCaptureFestivalBonusTicket() {}

    /// <summary>
    /// Written as a plain varint (TwosComplement, no zigzag); a count of zero equals the
    /// DefaultValue, so a message without tag 1 and one reporting zero tickets are
    /// indistinguishable.
    /// </summary>
    private uint _bonus_ticket_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bonus_ticket_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bonus_ticket_count
    {
      get { return _bonus_ticket_count; }
      set { _bonus_ticket_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
