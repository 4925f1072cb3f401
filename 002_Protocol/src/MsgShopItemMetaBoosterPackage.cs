/*
 * Defines the booster package shop metadata. It holds an optional instant reward, a repeated list
 * of event entries and a reset method enum. Each event entry carries a start and end value, its
 * own optional reward, two fixed-width numbers and a limit count. Every type keeps fields it does
 * not recognise in its own extension object, so newer fields survive a read and write cycle.
 */
using global::System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  /// <summary>
  /// One element of the repeated event_datas field. It is serialized as a nested message, and the
  /// entries keep their wire order in the list.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MsgBoosterPackageEventData")]
  public class MsgBoosterPackageEventData : IExtensible
  {
    private ulong _start_date;
    private ulong _end_date;
    private MsgShopItemOptionalReward _reward;
    private uint _desc;
    private uint _mini;
    private uint _limit_count;

    /// <summary>
    /// Both date fields are unsigned 64-bit varints with default 0, so a zero start or end is never
    /// written and reads back as 0.
    /// </summary>
    [DefaultValue(default(ulong))]
    [ProtoMember(1, IsRequired = false, Name=@"start_date", DataFormat = DataFormat.TwosComplement)]
    public ulong start_date
    {
      get { return _start_date; }
      set { _start_date = value; }
    }

    [DefaultValue(default(ulong))]
    [ProtoMember(2, IsRequired = false, Name=@"end_date", DataFormat = DataFormat.TwosComplement)]
    public ulong end_date
    {
      get { return _end_date; }
      set { _end_date = value; }
    }

    /// <summary>
    /// A null reward is the default and is not serialized, so callers must null-check it after
    /// reading.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    public MsgShopItemOptionalReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    /// <summary>
    /// FixedSize makes this uint always take four bytes on the wire, where a varint would need one
    /// byte for small values and two for 300.
    /// </summary>
    [DefaultValue((uint)0)]
    [ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = DataFormat.FixedSize)]
    public uint desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    [DefaultValue((uint)0)]
    [ProtoMember(5, IsRequired = false, Name=@"mini", DataFormat = DataFormat.FixedSize)]
    public uint mini
    {
      get { return _mini; }
      set { _mini = value; }
    }

    [DefaultValue((uint)0)]
    [ProtoMember(6, IsRequired = false, Name=@"limit_count", DataFormat = DataFormat.TwosComplement)]
    public uint limit_count
    {
      get { return _limit_count; }
      set { _limit_count = value; }
    }

    /// <summary>
    /// Holds any unknown fields read for this entry. It is created on demand only when
    /// createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MsgShopItemMetaBoosterPackage")]
  public class MsgShopItemMetaBoosterPackage : IExtensible
  {
    private MsgShopItemOptionalReward _instant_reward;
    /// <summary>
    /// Readonly and pre-created, so event_datas is never null; protobuf-net appends each decoded
    /// entry to this list.
    /// </summary>
    private readonly List<MsgBoosterPackageEventData> _event_datas = new List<MsgBoosterPackageEventData>();
    /// <summary>
    /// Starts at BPRM_None to match the DefaultValue below, so a new object and one read without
    /// tag 3 agree.
    /// </summary>
    private MsgShopItemMetaBoosterPackage.BoosterPackageResetMethod _booster_package_reset_method = MsgShopItemMetaBoosterPackage.BoosterPackageResetMethod.BPRM_None;

    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name=@"instant_reward", DataFormat = DataFormat.Default)]
    public MsgShopItemOptionalReward instant_reward
    {
      get { return _instant_reward; }
      set { _instant_reward = value; }
    }

    [ProtoMember(2, Name=@"event_datas", DataFormat = DataFormat.Default)]
    public List<MsgBoosterPackageEventData> event_datas
    {
      get { return _event_datas; }
    }

    /// <summary>
    /// Enum values are sent as varints of their numeric value. BPRM_None (0) equals the default and
    /// is omitted, and BPRM_Period is sent as 1.
    /// </summary>
    [DefaultValue(MsgShopItemMetaBoosterPackage.BoosterPackageResetMethod.BPRM_None)]
    [ProtoMember(3, IsRequired = false, Name=@"booster_package_reset_method", DataFormat = DataFormat.TwosComplement)]
    public MsgShopItemMetaBoosterPackage.BoosterPackageResetMethod booster_package_reset_method
    {
      get { return _booster_package_reset_method; }
      set { _booster_package_reset_method = value; }
    }
    /// <summary>
    /// The ProtoEnum values fix the wire numbers to 0 and 1, so renaming a member does not change
    /// the encoding, but renumbering it would.
    /// </summary>
    [ProtoBuf.ProtoContract(Name=@"BoosterPackageResetMethod")]
    public enum BoosterPackageResetMethod
    {
            
      [ProtoBuf.ProtoEnum(Name=@"BPRM_None", Value=0)]
      BPRM_None = 0,
            
      [ProtoBuf.ProtoEnum(Name=@"BPRM_Period", Value=1)]
      BPRM_Period = 1
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
