/*
 * Reply sent at the end of a battle, holding is_win, a list of reward changes and two optional
 * sub-messages for particular battle kinds. protobuf-net omits false and null values when writing.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspBattleEnd")]
  public partial class RspBattleEnd : global::ProtoBuf.IExtensible
  {
    public RspBattleEnd() {}


    /// <summary>
    /// false equals the declared default and is not written, so a loss and a missing is_win field
    /// read back alike.
    /// </summary>
    private bool _is_win;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool is_win
    {
      get { return _is_win; }
      set { _is_win = value; }
    }

    /// <summary>
    /// The list is readonly and created up front, so rewards_delta is never null. protobuf-net
    /// appends decoded items into this existing list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgBattleRewardInfo> _rewards_delta = new global::System.Collections.Generic.List<MsgBattleRewardInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewards_delta")]
    public global::System.Collections.Generic.List<MsgBattleRewardInfo> rewards_delta
    {
      get { return _rewards_delta; }
    }

    /// <summary>
    /// This stays null unless it is set or decoded, and a null sub-message is not serialized.
    /// </summary>
    private MsgRspBattleEndLupinDungeon _lupin_dungeon = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lupin_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRspBattleEndLupinDungeon lupin_dungeon
    {
      get { return _lupin_dungeon; }
      set { _lupin_dungeon = value; }
    }

    private MsgRspBattleEndCVC _cvc = null;
    /// <summary>The clan versus clan battle's part (null in other battles).</summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cvc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRspBattleEndCVC cvc
    {
      get { return _cvc; }
      set { _cvc = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
