/*
 * Encodes the clan-match battle-end answer as a protobuf-net message. The member, phase-history
 * and reward types are written as embedded messages under their own tags, and each stays null when
 * the sender leaves it out. The round results and the reward list are repeated fields that keep
 * the order in which they were written. A value equal to its declared default is dropped on
 * encode, so the receiver sees BERT_None, false or zero both when the sender set it and when the
 * field was missing.
 */
namespace Protocol
{
  /// <summary>The clan versus clan part of the battle end's answer: the results, both members and their clans' phase, the score and the rewards.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRspBattleEndCVC")]
  public partial class MsgRspBattleEndCVC : global::ProtoBuf.IExtensible
  {
    public MsgRspBattleEndCVC() {}

    /// <summary>
    /// The field starts at BERT_None and that is also its default, so a BERT_None result is never
    /// written, and an answer without tag 1 decodes as BERT_None.
    /// </summary>
    private BattleEndResultType _result = BattleEndResultType.BERT_None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleEndResultType.BERT_None)]
    public BattleEndResultType result
    {
      get { return _result; }
      set { _result = value; }
    }

    private readonly global::System.Collections.Generic.List<BattleEndResultType> _round_results = new global::System.Collections.Generic.List<BattleEndResultType>();
    /// <summary>
    /// Each entry goes out as its own tag-2 varint record, not packed, in list order, and it is
    /// read back in the same order. The list is created once and only exposed through a getter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"round_results", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<BattleEndResultType> round_results
    {
      get { return _round_results; }
    }

    /// <summary>
    /// This field and the three side fields below all start null and are skipped when null, so any
    /// of them may be missing; code that reads them needs a null check.
    /// </summary>
    private MsgUserCVCMember _my_cvc_member = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"my_cvc_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserCVCMember my_cvc_member
    {
      get { return _my_cvc_member; }
      set { _my_cvc_member = value; }
    }

    private MsgCVCPhaseHistory _my_clan_cvc_phase_history = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"my_clan_cvc_phase_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCVCPhaseHistory my_clan_cvc_phase_history
    {
      get { return _my_clan_cvc_phase_history; }
      set { _my_clan_cvc_phase_history = value; }
    }

    private MsgUserCVCMember _enemy_cvc_member = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"enemy_cvc_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserCVCMember enemy_cvc_member
    {
      get { return _enemy_cvc_member; }
      set { _enemy_cvc_member = value; }
    }

    private MsgCVCPhaseHistory _enemy_clan_cvc_phase_history = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"enemy_clan_cvc_phase_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCVCPhaseHistory enemy_clan_cvc_phase_history
    {
      get { return _enemy_clan_cvc_phase_history; }
      set { _enemy_clan_cvc_phase_history = value; }
    }

    private bool _phase_is_end;
    /// <summary>
    /// A bool is written as a one-byte varint, and with a default of false only a true value
    /// reaches the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"phase_is_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool phase_is_end
    {
      get { return _phase_is_end; }
      set { _phase_is_end = value; }
    }

    private bool _is_timeout;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_timeout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool is_timeout
    {
      get { return _is_timeout; }
      set { _is_timeout = value; }
    }

    private uint _gain_score;
    /// <summary>
    /// Although gain_score is unsigned, it is written as a varint, so a score of 100 takes one byte
    /// after the tag and a score of 300 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gain_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gain_score
    {
      get { return _gain_score; }
      set { _gain_score = value; }
    }

    private uint _reward_grade;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reward_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_grade
    {
      get { return _reward_grade; }
      set { _reward_grade = value; }
    }

    private readonly global::System.Collections.Generic.List<MsgBattleRewardInfo> _rewards_delta = new global::System.Collections.Generic.List<MsgBattleRewardInfo>();
    /// <summary>
    /// No DataFormat is given, so each entry uses the default message encoding: its own
    /// length-prefixed record under tag 11, appended in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"rewards_delta")]
    public global::System.Collections.Generic.List<MsgBattleRewardInfo> rewards_delta
    {
      get { return _rewards_delta; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps any tags this class does not declare, so re-encoding the answer passes them on
    /// unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
