/*
 * Protobuf-net contract carrying one MsgUserCVCMonsterSlot for the defender under tag 1; the same
 * slot type appears as tag 3 in RspCVCBattleUsedMonsterSlot.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCVCDefenceSlotData")]
  public partial class RspCVCDefenceSlotData : global::ProtoBuf.IExtensible
  {
    public RspCVCDefenceSlotData() {}

    /// <summary>
    /// Null when unset; a message without tag 1 leaves it null, so readers must check.
    /// </summary>
    private MsgUserCVCMonsterSlot _defender_monster_slot = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"defender_monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserCVCMonsterSlot defender_monster_slot
    {
      get { return _defender_monster_slot; }
      set { _defender_monster_slot = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
