/*
 * Protobuf-net request wrapping one nested MsgCaptureFestivalEventMessage as field 1; unrecognised
 * fields are kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSendCaptureFestivalEventMessage")]
  public partial class ReqSendCaptureFestivalEventMessage : global::ProtoBuf.IExtensible
  {
    public ReqSendCaptureFestivalEventMessage() {}

    private MsgCaptureFestivalEventMessage _event_message = null;
    /// <summary>
    /// The nested message is written length-delimited. A null value matches the default and writes
    /// nothing, and on read the property stays null unless the field is present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCaptureFestivalEventMessage event_message
    {
      get { return _event_message; }
      set { _event_message = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
