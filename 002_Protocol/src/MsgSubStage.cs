/*
 * Carries one sub-stage as a protobuf-net message: an id, a stage value, a difficulty, a name
 * value and four repeated lists of MsgStageBattle entries. The attributes drive serialization
 * entirely. Each ProtoMember tag number, not the property name or declaration order, identifies a
 * field on the wire, so renumbering a tag breaks peers. Scalars equal to their DefaultValue are
 * left out when writing and read back as that value when absent. Fields this class does not
 * declare are kept in the extension object, so they survive a read-write round trip.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSubStage")]
  public partial class MsgSubStage : global::ProtoBuf.IExtensible
  {
    public MsgSubStage() {}


    private uint _uid;
    /// <summary>
    /// Encoded as fixed32, so every non-zero uid costs four data bytes plus a one-byte key (0x0D
    /// for tag 1), even for a value like 1.
    /// </summary>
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

    /// <summary>
    /// The initializer must equal the DefaultValue below. A value equal to the DefaultValue is not
    /// written, so the reader relies on its own initializer to restore it.
    /// </summary>
    private StageDifficultyType _difficulty = StageDifficultyType.SDT_EASY;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(StageDifficultyType.SDT_EASY)]
    public StageDifficultyType difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }

    private uint _name;
    /// <summary>
    /// Tag 5 is declared before tag 4. protobuf-net writes fields in tag order, so this ordering
    /// has no effect on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// There is only a getter because deserialization adds into this existing list. Reading into an
    /// already filled instance therefore appends rather than replaces, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgStageBattle> _battles = new global::System.Collections.Generic.List<MsgStageBattle>();
    [global::ProtoBuf.ProtoMember(4, Name=@"battles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgStageBattle> battles
    {
      get { return _battles; }
    }

    private readonly global::System.Collections.Generic.List<MsgStageBattle> _normal_battles = new global::System.Collections.Generic.List<MsgStageBattle>();
    [global::ProtoBuf.ProtoMember(6, Name=@"normal_battles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgStageBattle> normal_battles
    {
      get { return _normal_battles; }
    }

    private readonly global::System.Collections.Generic.List<MsgStageBattle> _hard_battles = new global::System.Collections.Generic.List<MsgStageBattle>();
    [global::ProtoBuf.ProtoMember(7, Name=@"hard_battles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgStageBattle> hard_battles
    {
      get { return _hard_battles; }
    }

    private readonly global::System.Collections.Generic.List<MsgStageBattle> _hell_battles = new global::System.Collections.Generic.List<MsgStageBattle>();
    [global::ProtoBuf.ProtoMember(8, Name=@"hell_battles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgStageBattle> hell_battles
    {
      get { return _hell_battles; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
