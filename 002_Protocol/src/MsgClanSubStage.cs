/*
 * Carries one boss_monster number under tag 1 as a protobuf-net message. It is encoded as fixed32,
 * so it takes four bytes when present. A value of 0 is omitted on write and reads back as 0.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanSubStage")]
  public partial class MsgClanSubStage : global::ProtoBuf.IExtensible
  {
    public MsgClanSubStage() {}

    private uint _boss_monster;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_monster", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint boss_monster
    {
      get { return _boss_monster; }
      set { _boss_monster = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
