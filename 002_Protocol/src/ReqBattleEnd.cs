/*
 * Protobuf contract with four optional fields: a battle type, a stage uid, a win flag and an
 * optional nested cvc message. Each field is left off the wire when it equals its DefaultValue,
 * and a reader that finds a tag missing keeps the initial value.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBattleEnd")]
  public partial class ReqBattleEnd : global::ProtoBuf.IExtensible
  {
    public ReqBattleEnd() {}


    /// <summary>
    /// Starts at BattleType.Story, which matches its DefaultValue. A message carrying Story
    /// therefore omits tag 1, and a reader that sees no tag 1 gets Story back.
    /// </summary>
    private BattleType _battle_type = BattleType.Story;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BattleType.Story)]
    public BattleType battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }

    private uint _stage_uid;
    /// <summary>
    /// FixedSize makes stage_uid take a fixed four bytes after its tag instead of a varint. A value
    /// of 0 equals the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stage_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stage_uid
    {
      get { return _stage_uid; }
      set { _stage_uid = value; }
    }

    private bool _is_win;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool is_win
    {
      get { return _is_win; }
      set { _is_win = value; }
    }

    /// <summary>
    /// Null is the default, so leaving it null writes no tag 4. A non-null value is written as a
    /// length-delimited nested message.
    /// </summary>
    private MsgReqBattleEndCVC _cvc = null;
    /// <summary>The clan versus clan battle's part (null in other battles).</summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cvc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgReqBattleEndCVC cvc
    {
      get { return _cvc; }
      set { _cvc = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
