namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetCVCDefenceMonsterSlot")]
  public partial class RspGetCVCDefenceMonsterSlot : global::ProtoBuf.IExtensible
  {
    public RspGetCVCDefenceMonsterSlot() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
