/*
 * Response message holding one optional MsgMonsterSlotData in field 1, which stays null when the
 * sender left it out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSetMonsterSlot")]
  public partial class RspSetMonsterSlot : global::ProtoBuf.IExtensible
  {
    public RspSetMonsterSlot() {}


    /// <summary>
    /// Null is the declared default, so protobuf-net writes nothing for a null slot, and a missing
    /// field on read leaves it null. Callers must check before use.
    /// </summary>
    private MsgMonsterSlotData _monster_slot = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgMonsterSlotData monster_slot
    {
      get { return _monster_slot; }
      set { _monster_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
