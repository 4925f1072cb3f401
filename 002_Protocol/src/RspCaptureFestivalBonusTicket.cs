namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCaptureFestivalBonusTicket")]
  public partial class RspCaptureFestivalBonusTicket : global::ProtoBuf.IExtensible
  {
    public RspCaptureFestivalBonusTicket() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
