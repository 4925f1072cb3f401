/*
 * Describes an entry as four optional unsigned varint fields: uid, root_monster_uid, count and
 * per. Nothing here checks one field against another. Any combination of values is accepted and
 * round-trips as given, and fields holding 0 are left off the wire.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserMonsterSkillBook")]
  public partial class MsgUserMonsterSkillBook : global::ProtoBuf.IExtensible
  {
    public MsgUserMonsterSkillBook() {}

    /// <summary>
    /// The field numbers 1 to 4 identify the data on the wire. Renumbering or reusing one breaks
    /// decoding with peers that use this contract, while renaming the C# property does not.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private uint _root_monster_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"root_monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint root_monster_uid
    {
      get { return _root_monster_uid; }
      set { _root_monster_uid = value; }
    }
    private uint _count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// per is stored as given, with no range check. A value of 300 encodes as key 0x20 followed by
    /// the varint bytes 0xAC 0x02.
    /// </summary>
    private uint _per;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"per", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint per
    {
      get { return _per; }
      set { _per = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
