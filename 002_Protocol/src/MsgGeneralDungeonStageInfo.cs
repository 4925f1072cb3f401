/*
 * Describes when and how a general dungeon stage is available: a list of open days, an unlock
 * condition submessage and a list of hard reset prices. The nested OpenDay enum gives each day
 * value several names, so code may compare against any of them and get the same result.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGeneralDungeonStageInfo")]
  public partial class MsgGeneralDungeonStageInfo : global::ProtoBuf.IExtensible
  {
    public MsgGeneralDungeonStageInfo() {}


    /// <summary>
    /// Members that share a number are the same C# value. SAT, Saturday and OPEN_DAY_SAT are all 2,
    /// so OpenDay.SAT == OpenDay.Saturday is true. No member is 0, so default(OpenDay) matches none
    /// of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OpenDay")]
    public enum OpenDay
    {
      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_DAY_ANYTIME", Value=1)]
      OPEN_DAY_ANYTIME = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_DAY_SAT", Value=2)]
      OPEN_DAY_SAT = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_DAY_SUN", Value=3)]
      OPEN_DAY_SUN = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_DAY_WEEKEND", Value=4)]
      OPEN_DAY_WEEKEND = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"SAT", Value=2)]
      SAT = OPEN_DAY_SAT,
      [global::ProtoBuf.ProtoEnum(Name=@"SUN", Value=3)]
      SUN = OPEN_DAY_SUN,
      // the same days under the names the beyond popup reads
      [global::ProtoBuf.ProtoEnum(Name=@"All", Value=1)]
      All = OPEN_DAY_ANYTIME,
      [global::ProtoBuf.ProtoEnum(Name=@"Saturday", Value=2)]
      Saturday = OPEN_DAY_SAT,
      [global::ProtoBuf.ProtoEnum(Name=@"Sunday", Value=3)]
      Sunday = OPEN_DAY_SUN,
      [global::ProtoBuf.ProtoEnum(Name=@"Weekend", Value=4)]
      Weekend = OPEN_DAY_WEEKEND
    }

    /// <summary>
    /// Each day is a separate varint entry at tag 1. The list is appended to on read, and
    /// duplicates are kept in the order they arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgGeneralDungeonStageInfo.OpenDay> _open_days = new global::System.Collections.Generic.List<MsgGeneralDungeonStageInfo.OpenDay>();
    [global::ProtoBuf.ProtoMember(1, Name=@"open_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<MsgGeneralDungeonStageInfo.OpenDay> open_days
    {
      get { return _open_days; }
    }

    /// <summary>
    /// Has no initializer, so it starts null and stays null when tag 2 is absent.
    /// </summary>
    private MsgUnlockConditionClearSubStage _unlockConditionClearSubStage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unlockConditionClearSubStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUnlockConditionClearSubStage unlockConditionClearSubStage
    {
      get { return _unlockConditionClearSubStage; }
      set { _unlockConditionClearSubStage = value; }
    }

    /// <summary>
    /// Each price is a length-delimited submessage at tag 3, written in list order. An empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgPrice> _hard_reset_prices = new global::System.Collections.Generic.List<MsgPrice>();
    [global::ProtoBuf.ProtoMember(3, Name=@"hard_reset_prices")]
    public global::System.Collections.Generic.List<MsgPrice> hard_reset_prices
    {
      get { return _hard_reset_prices; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
