/*
 * Describes one ticket condition: what is counted (type), whose progress counts (actor), the
 * target count, and the attached title and reward, serialized by protobuf-net under tags 1 to 6.
 * The two nested enums set the wire values for type and actor. Both enum fields start at their
 * first member rather than zero, matching their DefaultValue, so an object read without tags 2 or
 * 3 carries Capture_Count and Self.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCaptureFestivalTicketCondition")]
  public partial class MsgCaptureFestivalTicketCondition : global::ProtoBuf.IExtensible
  {
    public MsgCaptureFestivalTicketCondition() {}


    /// <summary>
    /// ProtoEnum sets the wire values 1 to 4. There is no member for 0, so
    /// default(TicketConditionType) is not a named value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TicketConditionType")]
    public enum TicketConditionType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"Capture_Count", Value=1)]
      Capture_Count = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"EventMessage_Count", Value=2)]
      EventMessage_Count = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"RANKING", Value=3)]
      RANKING = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"SEASON_SHARE", Value=4)]
      SEASON_SHARE = 4
    }

    /// <summary>
    /// Also numbered 1 to 4. Self and SELF_USER are distinct wire values, as are Global and
    /// GLOBAL_STAT, so code that switches on actor must handle each one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TicketConditionActor")]
    public enum TicketConditionActor
    {
      [global::ProtoBuf.ProtoEnum(Name=@"Self", Value=1)]
      Self = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"SELF_USER", Value=2)]
      SELF_USER = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"Global", Value=3)]
      Global = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"GLOBAL_STAT", Value=4)]
      GLOBAL_STAT = 4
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
    /// Initialized to Capture_Count (1) to agree with the DefaultValue. A condition of that type is
    /// omitted on write and restored by this initializer on read.
    /// </summary>
    private MsgCaptureFestivalTicketCondition.TicketConditionType _type = MsgCaptureFestivalTicketCondition.TicketConditionType.Capture_Count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgCaptureFestivalTicketCondition.TicketConditionType.Capture_Count)]
    public MsgCaptureFestivalTicketCondition.TicketConditionType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private MsgCaptureFestivalTicketCondition.TicketConditionActor _actor = MsgCaptureFestivalTicketCondition.TicketConditionActor.Self;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgCaptureFestivalTicketCondition.TicketConditionActor.Self)]
    public MsgCaptureFestivalTicketCondition.TicketConditionActor actor
    {
      get { return _actor; }
      set { _actor = value; }
    }

    /// <summary>
    /// Fixed four-byte target value; a count of 0 is not written.
    /// </summary>
    private uint _count;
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
    /// Nested reward, null until tag 6 is read or a caller assigns one.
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
