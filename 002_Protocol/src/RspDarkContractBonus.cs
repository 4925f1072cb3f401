namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspDarkContractBonus")]
  public partial class RspDarkContractBonus : global::ProtoBuf.IExtensible
  {
    public RspDarkContractBonus() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
