/*
 * Carries a CVC defence monster slot and a text message as a protobuf-net contract; both fields
 * are optional, and the field numbers 1 and 2 fix the wire layout.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetCVCDefenceMonsterSlot")]
  public partial class ReqSetCVCDefenceMonsterSlot : global::ProtoBuf.IExtensible
  {
    public ReqSetCVCDefenceMonsterSlot() {}

    /// <summary>
    /// Null by default, and the null DefaultValue means nothing is written for field 1 until a slot
    /// is assigned.
    /// </summary>
    private MsgUserCVCMonsterSlot _monster_slot = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserCVCMonsterSlot monster_slot
    {
      get { return _monster_slot; }
      set { _monster_slot = value; }
    }
    /// <summary>
    /// Starts as an empty string; protobuf-net omits field 2 while the value equals that default,
    /// so a reader sees empty text whether it was sent empty or not at all.
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
