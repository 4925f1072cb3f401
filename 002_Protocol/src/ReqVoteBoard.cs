/*
 * Votes on one board message, identified by a 64-bit id in field 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqVoteBoard")]
  public partial class ReqVoteBoard : global::ProtoBuf.IExtensible
  {
    public ReqVoteBoard() {}

    /// <summary>
    /// The id is a varint, so small ids take few bytes; id 0 is the default and is omitted, reading
    /// back as 0.
    /// </summary>
    private ulong _message_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong message_id
    {
      get { return _message_id; }
      set { _message_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
