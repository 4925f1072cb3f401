namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqVoteRecommendMonsterParty")]
  public partial class ReqVoteRecommendMonsterParty : global::ProtoBuf.IExtensible
  {
    public ReqVoteRecommendMonsterParty() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
