/*
 * A protobuf-net message holding one optional uint, monster_group, encoded as fixed32.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStageBattle")]
  public partial class MsgStageBattle : global::ProtoBuf.IExtensible
  {
    public MsgStageBattle() {}


    /// <summary>
    /// Zero is the skip value, so a group of 0 is never written and reads back the same as an
    /// absent field.
    /// </summary>
    private uint _monster_group;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_group", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_group
    {
      get { return _monster_group; }
      set { _monster_group = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
