/*
 * Encodes result and each round_results entry as varints under tags 1 and 2, and is_timeout as a
 * one-byte bool under tag 3. The round list is unpacked, with one tag per round, and keeps its
 * insertion order on the wire.
 */
namespace Protocol
{
  /// <summary>The clan versus clan part of a battle's end: the battle's result, each round's, and whether the clock ended it.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqBattleEndCVC")]
  public partial class MsgReqBattleEndCVC : global::ProtoBuf.IExtensible
  {
    public MsgReqBattleEndCVC() {}

    /// <summary>
    /// Starts at BERT_None, which is also the skipped default, so a message without tag 1 reads
    /// back as BERT_None.
    /// </summary>
    private BattleEndResultType _result = BattleEndResultType.BERT_None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleEndResultType.BERT_None)]
    public BattleEndResultType result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Read-only list, so deserializing appends: three rounds sent arrive as three entries after
    /// whatever the instance already held.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleEndResultType> _round_results = new global::System.Collections.Generic.List<BattleEndResultType>();
    [global::ProtoBuf.ProtoMember(2, Name=@"round_results", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<BattleEndResultType> round_results
    {
      get { return _round_results; }
    }

    private bool _is_timeout;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_timeout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool is_timeout
    {
      get { return _is_timeout; }
      set { _is_timeout = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
