namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgContract")]
  public partial class MsgContract : global::ProtoBuf.IExtensible
  {
    public MsgContract() {}


    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      [global::ProtoBuf.ProtoEnum(Name=@"CB_Unavailable", Value=1)]
      CB_Unavailable = 1
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
