namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAdventurePackage")]
  public partial class MsgAdventurePackage : global::ProtoBuf.IExtensible
  {
    public MsgAdventurePackage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
