/*
 * Wraps a single emblem uid, written at tag 1 as a fixed 32-bit value.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanEmblem")]
  public partial class MsgClanEmblem : global::ProtoBuf.IExtensible
  {
    public MsgClanEmblem() {}

    /// <summary>
    /// The only field is skipped when zero, so an instance with emblem_uid 0 serializes to zero
    /// bytes and reads back identical.
    /// </summary>
    private uint _emblem_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"emblem_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint emblem_uid
    {
      get { return _emblem_uid; }
      set { _emblem_uid = value; }
    }


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
