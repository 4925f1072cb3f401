/*
 * Declares a protobuf-net message carrying two optional records of the same type, MsgUserMonster:
 * result_monster under tag 1 and reward_special_monster under tag 2. Each starts null and is
 * omitted from output while null.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspMonsterSummonByRevive")]
  public partial class RspMonsterSummonByRevive : global::ProtoBuf.IExtensible
  {
    public RspMonsterSummonByRevive() {}

    private MsgUserMonster _result_monster = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonster result_monster
    {
      get { return _result_monster; }
      set { _result_monster = value; }
    }
    /// <summary>
    /// Only the tag number tells this monster apart from tag 1 in the stream. Swapping the two
    /// numbers would make each peer read one monster into the other's slot.
    /// </summary>
    private MsgUserMonster _reward_special_monster = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_special_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonster reward_special_monster
    {
      get { return _reward_special_monster; }
      set { _reward_special_monster = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
