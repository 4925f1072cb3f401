/*
 * A protobuf-net message that describes a stage with three fixed32 uints, a battle-type enum and a
 * repeated list of uints. The scalars are optional and skipped while at their defaults. The list
 * is written element by element and is never null.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStage")]
  public partial class MsgStage : global::ProtoBuf.IExtensible
  {
    public MsgStage() {}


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

    private uint _stage_idx;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stage_idx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_idx
    {
      get { return _stage_idx; }
      set { _stage_idx = value; }
    }

    /// <summary>
    /// Story is both the initializer and the skip value: a Story stage writes nothing for tag 4,
    /// and a stream without tag 4 decodes back to Story.
    /// </summary>
    private BattleType _battle_type = BattleType.Story;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleType.Story)]
    public BattleType battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }

    /// <summary>
    /// The list reference is read-only and has only a getter, so protobuf-net fills it by adding
    /// items, and merging into an existing instance appends to what it already holds. The list is
    /// not packed, so each element gets its own tag 5 followed by 4 bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _substages = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(5, Name=@"substages", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> substages
    {
      get { return _substages; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
