/*
 * Protobuf-net contract wrapping one nested MsgUserMonsterCostume message under tag 1, with
 * unknown tags preserved through the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspBuyMonsterCostume")]
  public partial class RspBuyMonsterCostume : global::ProtoBuf.IExtensible
  {
    public RspBuyMonsterCostume() {}

    /// <summary>
    /// Null when unset: no tag 1 is written then, and a message lacking tag 1 reads back as null,
    /// so callers must check.
    /// </summary>
    private MsgUserMonsterCostume _monster_costume = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonsterCostume monster_costume
    {
      get { return _monster_costume; }
      set { _monster_costume = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
