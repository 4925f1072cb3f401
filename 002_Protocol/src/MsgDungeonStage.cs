/*
 * Describes a dungeon stage as a protobuf-net message. It holds a uid, a numeric name, a battle
 * type, an element, a list of substage uids, and two optional info blocks, one for general
 * dungeons and one for friend dungeons. Substages are held as uint values, not as nested messages.
 * Each enum field has an initializer that matches its DefaultValue, so a stage left at those
 * values writes neither tag 3 nor tag 4.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDungeonStage")]
  public partial class MsgDungeonStage : global::ProtoBuf.IExtensible
  {
    public MsgDungeonStage() {}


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
    /// BattleType.Story is both the initializer and the DefaultValue, so a stage of that type omits
    /// tag 3, and a missing tag 3 reads back as Story.
    /// </summary>
    private BattleType _battle_type = BattleType.Story;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleType.Story)]
    public BattleType battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }

    /// <summary>
    /// ME_None works the same way for tag 4: it is never written, and it is the value a reader gets
    /// when tag 4 is absent.
    /// </summary>
    private MonsterElementType _element = MonsterElementType.ME_None;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterElementType.ME_None)]
    public MonsterElementType element
    {
      get { return _element; }
      set { _element = value; }
    }

    /// <summary>
    /// The list is not packed, so each substage uid is written as its own fixed32 entry under tag
    /// 5. That costs five bytes per uid: the tag byte 0x2D and four value bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _substages = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(5, Name=@"substages", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> substages
    {
      get { return _substages; }
    }

    /// <summary>
    /// Both info blocks start null and stay null unless their tag appears; this class does not tie
    /// either of them to battle_type.
    /// </summary>
    private MsgGeneralDungeonStageInfo _generalDungeonStageInfo;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"generalDungeonStageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgGeneralDungeonStageInfo generalDungeonStageInfo
    {
      get { return _generalDungeonStageInfo; }
      set { _generalDungeonStageInfo = value; }
    }

    private MsgFriendDungeonStageInfo _friendDungeonStageInfo;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"friendDungeonStageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgFriendDungeonStageInfo friendDungeonStageInfo
    {
      get { return _friendDungeonStageInfo; }
      set { _friendDungeonStageInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
