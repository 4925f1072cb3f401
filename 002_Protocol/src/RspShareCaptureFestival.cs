/*
 * Response message holding a repeated list of unsigned ticket ids in field 1, plus the extension
 * slot for unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspShareCaptureFestival")]
  public partial class RspShareCaptureFestival : global::ProtoBuf.IExtensible
  {
    public RspShareCaptureFestival() {}

    /// <summary>
    /// TwosComplement makes each uint a varint, so small ids take few bytes: 5 takes one byte and
    /// 300 takes two. The readonly list is never null and starts empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _reward_ticket_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"reward_ticket_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> reward_ticket_uids
    {
      get { return _reward_ticket_uids; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
