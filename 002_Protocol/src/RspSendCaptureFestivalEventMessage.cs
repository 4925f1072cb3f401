namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSendCaptureFestivalEventMessage")]
  public partial class RspSendCaptureFestivalEventMessage : global::ProtoBuf.IExtensible
  {
    public RspSendCaptureFestivalEventMessage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
