/*
 * Holds a single sub-stage uid as a protobuf-net message. A zero uid equals the DefaultValue and
 * is not written, so an empty payload and a uid of 0 read back identically.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUnlockConditionClearSubStage")]
  public partial class MsgUnlockConditionClearSubStage : global::ProtoBuf.IExtensible
  {
    public MsgUnlockConditionClearSubStage() {}


    private uint _substage_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"substage_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint substage_uid
    {
      get { return _substage_uid; }
      set { _substage_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
