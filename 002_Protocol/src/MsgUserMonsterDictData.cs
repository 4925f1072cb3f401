/*
 * Pairs a monster_uid with a soulstone value as two optional unsigned varint fields. Each is
 * written only when nonzero, because with IsRequired false the DefaultValue attribute tells
 * protobuf-net to skip a value equal to its default.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserMonsterDictData")]
  public partial class MsgUserMonsterDictData : global::ProtoBuf.IExtensible
  {
    public MsgUserMonsterDictData() {}

    private uint _monster_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }
    /// <summary>
    /// Field 2 is written with key byte 0x10, which is (2&lt;&lt;3)|0. A soulstone of 0 is left out
    /// and reads back as 0, so a missing field and an explicit zero look the same to a receiver.
    /// </summary>
    private uint _soulstone;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soulstone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint soulstone
    {
      get { return _soulstone; }
      set { _soulstone = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
