/*
 * Protobuf-net contract bundling two nested messages about one enemy member: the MsgUserCVCMember
 * record under tag 1 and its MsgCVCMemberSlotInfo under tag 2. Nothing ties the two together in
 * this class, so a sender can fill either, both or neither.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCVCEnemyMemberBattleInfo")]
  public partial class RspCVCEnemyMemberBattleInfo : global::ProtoBuf.IExtensible
  {
    public RspCVCEnemyMemberBattleInfo() {}

    /// <summary>
    /// Both nested fields default to null and are omitted when null; each must be null-checked on
    /// its own.
    /// </summary>
    private MsgUserCVCMember _enemy_member = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemy_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserCVCMember enemy_member
    {
      get { return _enemy_member; }
      set { _enemy_member = value; }
    }
    private MsgCVCMemberSlotInfo _enemy_member_slot_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enemy_member_slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCVCMemberSlotInfo enemy_member_slot_info
    {
      get { return _enemy_member_slot_info; }
      set { _enemy_member_slot_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
