/*
 * Wraps a single uint text value as a protobuf-net message. The value is written as a varint under
 * tag 1 and omitted when zero, and fields with other tags are kept in the extension object.
 */
namespace Protocol
{
  /// <summary>One line of an NPC's talk: its text's string uid.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNPCTalk")]
  public partial class MsgNPCTalk : global::ProtoBuf.IExtensible
  {
    public MsgNPCTalk() {}

    private uint _text;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint text
    {
      get { return _text; }
      set { _text = value; }
    }

    /// <summary>
    /// protobuf-net creates this lazily when a stream holds a tag other than 1.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
