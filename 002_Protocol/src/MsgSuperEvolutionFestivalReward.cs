/*
 * Describes one festival reward entry for protobuf-net, combining a reward Type and an Actor with
 * a count, a title value and an optional nested MsgReward. Both nested enums start at 1, so their
 * fields carry initializers that match the DefaultValue attributes. Those defaults are omitted
 * when writing and restored on read. The reward is written length-delimited only when set.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSuperEvolutionFestivalReward")]
  public partial class MsgSuperEvolutionFestivalReward : global::ProtoBuf.IExtensible
  {
    public MsgSuperEvolutionFestivalReward() {}


    /// <summary>
    /// Inside this class the bare name Type refers to this enum, so code here that needs
    /// System.Type must qualify it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SKILL", Value=1)]
      SKILL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"WISH", Value=2)]
      WISH = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"SHARE", Value=3)]
      SHARE = 3
    }

    [global::ProtoBuf.ProtoContract(Name=@"Actor")]
    public enum Actor
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SELF", Value=1)]
      SELF = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"OTHER", Value=2)]
      OTHER = 2
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Initialized to SKILL because default(Type) would be 0, which is not a member; sending SKILL
    /// writes nothing for tag 2.
    /// </summary>
    private MsgSuperEvolutionFestivalReward.Type _type = MsgSuperEvolutionFestivalReward.Type.SKILL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgSuperEvolutionFestivalReward.Type.SKILL)]
    public MsgSuperEvolutionFestivalReward.Type type
    {
      get { return _type; }
      set { _type = value; }
    }

    private MsgSuperEvolutionFestivalReward.Actor _actor = MsgSuperEvolutionFestivalReward.Actor.SELF;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgSuperEvolutionFestivalReward.Actor.SELF)]
    public MsgSuperEvolutionFestivalReward.Actor actor
    {
      get { return _actor; }
      set { _actor = value; }
    }

    private uint _count;
    /// <summary>
    /// count is fixed32, so a count of 3 still takes four data bytes, unlike the varint counters in
    /// other messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    private uint _title;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint title
    {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// The explicit null matches DefaultValue(null). A missing tag 6 leaves reward null, so
    /// consumers must check it.
    /// </summary>
    private MsgReward _reward = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
