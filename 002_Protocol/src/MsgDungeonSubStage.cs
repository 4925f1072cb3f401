/*
 * Describes one dungeon substage as a protobuf-net message. It holds a uid, a stage number, a boss
 * monster number, the required energy, a list of MsgStageBattle entries and a numeric name. Every
 * scalar field is fixed32 and is skipped on write when it is 0.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDungeonSubStage")]
  public partial class MsgDungeonSubStage : global::ProtoBuf.IExtensible
  {
    public MsgDungeonSubStage() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _stage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage
    {
      get { return _stage; }
      set { _stage = value; }
    }

    private uint _boss_monster;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_monster", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint boss_monster
    {
      get { return _boss_monster; }
      set { _boss_monster = value; }
    }

    /// <summary>
    /// Because the field is fixed32, an energy of 12 is written as tag byte 0x25 followed by 0C 00
    /// 00 00; an energy of 0 is omitted and reads back as 0.
    /// </summary>
    private uint _required_energy;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"required_energy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint required_energy
    {
      get { return _required_energy; }
      set { _required_energy = value; }
    }

    /// <summary>
    /// Battles are appended in the order they were received. Each one is a length-delimited
    /// MsgStageBattle under tag 5, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgStageBattle> _battles = new global::System.Collections.Generic.List<MsgStageBattle>();
    [global::ProtoBuf.ProtoMember(5, Name=@"battles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgStageBattle> battles
    {
      get { return _battles; }
    }

    /// <summary>
    /// name comes last in the source but has tag 6. The tag numbers, not the declaration order, fix
    /// each field's identity on the wire, so any new field needs a tag that is not already in use.
    /// </summary>
    private uint _name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
