namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCVCEnemyMemberBattleInfo")]
  public partial class ReqCVCEnemyMemberBattleInfo : global::ProtoBuf.IExtensible
  {
    public ReqCVCEnemyMemberBattleInfo() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
