/*
 * Protobuf-net contract pairing a battle_id with two nested MsgUserCVCMonsterSlot messages, one
 * for the attacker side under tag 2 and one for the defender under tag 3. Both slot fields share a
 * type, so only the tag number tells them apart on the wire; swapping the tags would silently swap
 * the sides.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCVCBattleUsedMonsterSlot")]
  public partial class RspCVCBattleUsedMonsterSlot : global::ProtoBuf.IExtensible
  {
    public RspCVCBattleUsedMonsterSlot() {}

    /// <summary>
    /// Unsigned varint under tag 1; zero is the default and is not written.
    /// </summary>
    private ulong _battle_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong battle_id
    {
      get { return _battle_id; }
      set { _battle_id = value; }
    }
    /// <summary>
    /// Either slot may be null independently; a missing tag leaves that side null.
    /// </summary>
    private MsgUserCVCMonsterSlot _attacker_monster_slot = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attacker_monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserCVCMonsterSlot attacker_monster_slot
    {
      get { return _attacker_monster_slot; }
      set { _attacker_monster_slot = value; }
    }
    private MsgUserCVCMonsterSlot _defender_monster_slot = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defender_monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
