/*
 * Protobuf message with one unsigned number, winning_point, under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgArenaCandidate")]
  public partial class MsgArenaCandidate : global::ProtoBuf.IExtensible
  {
    public MsgArenaCandidate() {}

    /// <summary>
    /// TwosComplement writes the number as a varint, so the byte count grows with the value: 100
    /// takes one byte and 300 takes two. A value of 0 equals the default and is not written.
    /// </summary>
    private uint _winning_point;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"winning_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winning_point
    {
      get { return _winning_point; }
      set { _winning_point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
