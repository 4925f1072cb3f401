/*
 * Describes one clan season battle as a protobuf-net message: a uid, a phase index, a battle day,
 * and an opening and a closing time. Each time is a nested BattleTime holding three fixed32
 * numbers, h, m and s. protobuf-net reads and writes the public properties by their ProtoMember
 * tag numbers, so the tags fix the wire layout and the declaration order does not. Fields with
 * unknown tags are kept in the extension object of the message that held them, so they survive a
 * read-and-write-back.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanSeasonBattle")]
  public partial class MsgClanSeasonBattle : global::ProtoBuf.IExtensible
  {
    public MsgClanSeasonBattle() {}


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleTime")]
    public partial class BattleTime : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// BattleTime is nested here and used only by open_time and close_time; all three of its
      /// fields default to 0, so a time whose fields were never set reads back as 0, 0, 0.
      /// </summary>
      public BattleTime() {}


      private uint _h;
      /// <summary>
      /// FixedSize makes h take four bytes whatever its value, e.g. h = 9 is tag byte 0x0D followed
      /// by 09 00 00 00; an h of 0 equals the DefaultValue and is left out of the output.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"h", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint h
      {
        get { return _h; }
        set { _h = value; }
      }

      private uint _m;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint m
      {
        get { return _m; }
        set { _m = value; }
      }

      private uint _s;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"s", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint s
      {
        get { return _s; }
        set { _s = value; }
      }

      /// <summary>
      /// Holds fields whose tags this contract does not list; it is created only when
      /// GetExtensionObject is called with createIfMissing true, so it stays null for messages that
      /// carry no such fields.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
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
    /// Like the other uint fields of this message, phase_idx travels as fixed32, and a value of 0
    /// cannot be told apart from an absent field after a round trip.
    /// </summary>
    private uint _phase_idx;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phase_idx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint phase_idx
    {
      get { return _phase_idx; }
      set { _phase_idx = value; }
    }

    private uint _battle_day;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battle_day", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battle_day
    {
      get { return _battle_day; }
      set { _battle_day = value; }
    }

    /// <summary>
    /// Null whenever the sender omitted tag 4, because no BattleTime is created by default; readers
    /// must check for null before touching h, m or s.
    /// </summary>
    private MsgClanSeasonBattle.BattleTime _open_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"open_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgClanSeasonBattle.BattleTime open_time
    {
      get { return _open_time; }
      set { _open_time = value; }
    }

    /// <summary>
    /// Follows the same rules as open_time under tag 5; the two times are separate objects, so
    /// changing one never changes the other.
    /// </summary>
    private MsgClanSeasonBattle.BattleTime _close_time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"close_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgClanSeasonBattle.BattleTime close_time
    {
      get { return _close_time; }
      set { _close_time = value; }
    }

    /// <summary>
    /// The outer message keeps its own unknown-field store, separate from the store inside each
    /// BattleTime.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
