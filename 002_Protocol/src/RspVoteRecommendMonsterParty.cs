/*
 * Response message returning one optional MsgRecommendMonsterParty in field 1. The property is
 * null when the field was not sent.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspVoteRecommendMonsterParty")]
  public partial class RspVoteRecommendMonsterParty : global::ProtoBuf.IExtensible
  {
    public RspVoteRecommendMonsterParty() {}

    /// <summary>
    /// Null is the default, so protobuf-net writes nothing for null and leaves the field null on
    /// read. A non-null value is encoded as a length-prefixed nested message under tag 1.
    /// </summary>
    private MsgRecommendMonsterParty _recommend_monster_party = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recommend_monster_party", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRecommendMonsterParty recommend_monster_party
    {
      get { return _recommend_monster_party; }
      set { _recommend_monster_party = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
