namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAccount")]
  public partial class MsgAccount : global::ProtoBuf.IExtensible
  {
    public MsgAccount() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
