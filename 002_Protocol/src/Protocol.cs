/*
 * Defines three protobuf-net message contracts under the Protocol namespace, each a plain bag of
 * get/set properties mapped to numbered wire fields, with no logic of its own. MsgCVCBattleReward
 * nests lists of MsgClanRewardProb and MsgClanRewardMust, and MsgClanEmblemData nests a MsgPrice;
 * the serializer walks these references to build the full payload. Each class implements
 * IExtensible, so fields it does not declare survive a read-modify-write round trip. Tag numbers
 * and data formats, not property names, decide the wire layout, so changing them breaks
 * compatibility with existing peers and stored data.
 */
namespace Protocol
{
  /// <summary>
  /// The contract Name fixes the message name used by protobuf-net, independent of the C# class
  /// name, so renaming the class alone does not change the schema.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgClanEmblemData")]
  public class MsgClanEmblemData : ProtoBuf.IExtensible
  {
    public MsgClanEmblemData() {}
    
    /// <summary>
    /// FixedSize writes uid as a fixed 4-byte fixed32 value whatever its magnitude, unlike the
    /// varint fields below, so a uid of 5 still costs four payload bytes.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Starting at string.Empty matches DefaultValue(""), so a freshly built message omits field 2
    /// and a reader that never sees it gets an empty string rather than null.
    /// </summary>
    private string _icon = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private bool _is_enable;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_enable
    {
      get { return _is_enable; }
      set { _is_enable = value; }
    }
    private bool _is_free;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_free", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_free
    {
      get { return _is_free; }
      set { _is_free = value; }
    }
    /// <summary>
    /// Null is both the initial value and the declared default, so price is left off the wire until
    /// a MsgPrice is assigned, and readers must handle a missing price.
    /// </summary>
    private MsgPrice _price = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }
    private uint _condition_rank;
    /// <summary>
    /// TwosComplement encodes this uint as a varint: values below 128 take one byte, while 300
    /// takes two, and the largest values take five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"condition_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint condition_rank
    {
      get { return _condition_rank; }
      set { _condition_rank = value; }
    }
    /// <summary>
    /// Holds wire fields with tag numbers this class does not declare, so they are written back out
    /// unchanged instead of being dropped.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a battle outcome together with repeated probability-based and fixed reward entries
  /// plus scalar reward and grade values, all keyed by the fixed32 uid.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgCVCBattleReward")]
  public class MsgCVCBattleReward : ProtoBuf.IExtensible
  {
    public MsgCVCBattleReward() {}
    
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// An enum under TwosComplement is sent as its underlying integer value; BERT_None is the
    /// declared default, so that value is not written and an absent field reads back as BERT_None.
    /// </summary>
    private BattleEndResultType _battle_result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleEndResultType.BERT_None)]
    public BattleEndResultType battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    /// <summary>
    /// Repeated field with no setter: the list is created once and protobuf-net appends decoded
    /// items into it, so deserializing into an object that already holds entries adds to them
    /// rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgClanRewardProb> _reward_probs = new global::System.Collections.Generic.List<MsgClanRewardProb>();
    [global::ProtoBuf.ProtoMember(3, Name=@"reward_probs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgClanRewardProb> reward_probs
    {
      get { return _reward_probs; }
    }
  
    /// <summary>
    /// Same append-only handling as reward_probs; an empty list writes nothing for field 4, so an
    /// empty list and an absent field read back the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgClanRewardMust> _reward_musts = new global::System.Collections.Generic.List<MsgClanRewardMust>();
    [global::ProtoBuf.ProtoMember(4, Name=@"reward_musts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgClanRewardMust> reward_musts
    {
      get { return _reward_musts; }
    }
  
    /// <summary>
    /// Zero equals the declared default, so a reward_general of zero is omitted and cannot be told
    /// apart from an unset value on the receiving side.
    /// </summary>
    private uint _reward_general;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward_general", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_general
    {
      get { return _reward_general; }
      set { _reward_general = value; }
    }
    private uint _grade;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups per-outcome point values and win-point values with a member count and a season index,
  /// all as optional scalars under one uid.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgCVCPhaseBonusPoint")]
  public class MsgCVCPhaseBonusPoint : ProtoBuf.IExtensible
  {
    public MsgCVCPhaseBonusPoint() {}
    
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Fields 2 through 10 are all varint-encoded uints defaulting to zero; any field left at zero
    /// costs nothing on the wire.
    /// </summary>
    private uint _member_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint member_count
    {
      get { return _member_count; }
      set { _member_count = value; }
    }
    private uint _point_win;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"point_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point_win
    {
      get { return _point_win; }
      set { _point_win = value; }
    }
    private uint _point_draw;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"point_draw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point_draw
    {
      get { return _point_draw; }
      set { _point_draw = value; }
    }
    private uint _point_lose;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point_lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point_lose
    {
      get { return _point_lose; }
      set { _point_lose = value; }
    }
    /// <summary>
    /// Kept as its own tag, 6, separate from the win, draw and lose point fields, so a sender must
    /// set it explicitly for a reader to see a non-zero value.
    /// </summary>
    private uint _point_unearned;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"point_unearned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint point_unearned
    {
      get { return _point_unearned; }
      set { _point_unearned = value; }
    }
    private uint _winpoint_win;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"winpoint_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winpoint_win
    {
      get { return _winpoint_win; }
      set { _winpoint_win = value; }
    }
    private uint _winpoint_draw;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"winpoint_draw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winpoint_draw
    {
      get { return _winpoint_draw; }
      set { _winpoint_draw = value; }
    }
    private uint _winpoint_lose;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"winpoint_lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winpoint_lose
    {
      get { return _winpoint_lose; }
      set { _winpoint_lose = value; }
    }
    /// <summary>
    /// Tag 10 needs a two-byte key in the stream, since field numbers 16 and above no longer fit in
    /// one byte together with the wire type; tags 1 to 15 here all fit in one byte.
    /// </summary>
    private uint _max_cvc_season_idx;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"max_cvc_season_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_cvc_season_idx
    {
      get { return _max_cvc_season_idx; }
      set { _max_cvc_season_idx = value; }
    }
    /// <summary>
    /// Lets protobuf-net create the extension store lazily: with createIfMissing false the call can
    /// return null when no unknown fields were read.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
