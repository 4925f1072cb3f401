namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMonsterSummonBySpecialRevive")]
  public partial class ReqMonsterSummonBySpecialRevive : global::ProtoBuf.IExtensible
  {
    public ReqMonsterSummonBySpecialRevive() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
