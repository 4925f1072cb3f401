namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSendCaptureFestivalEventMessage")]
  public partial class ReqSendCaptureFestivalEventMessage : global::ProtoBuf.IExtensible
  {
    public ReqSendCaptureFestivalEventMessage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
