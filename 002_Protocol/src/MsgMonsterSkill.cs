/*
 * Ties a skill uid to a name uint and a status_effect uint as a protobuf-net message; all three
 * are fixed32 fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterSkill")]
  public partial class MsgMonsterSkill : global::ProtoBuf.IExtensible
  {
    public MsgMonsterSkill() {}


    /// <summary>
    /// Each set field costs five bytes: key 0x0D, 0x15 or 0x1D, then four little-endian bytes, so a
    /// skill with all three fields set takes 15 bytes.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Zero is both the starting value and the default, so a skill without a status_effect sends
    /// only its other two fields, ten bytes in all.
    /// </summary>
    private uint _status_effect;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status_effect", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint status_effect
    {
      get { return _status_effect; }
      set { _status_effect = value; }
    }

    /// <summary>
    /// Keeps undeclared fields so that a skill which is read and written again carries them
    /// through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
