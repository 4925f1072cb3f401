/*
 * Holds a user's bingo state for protobuf-net: a season uid, a set, a phase and a change flag, all
 * varint encoded. Every field's DefaultValue is zero or false, so a fresh instance serializes to
 * zero bytes.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserBingoData")]
  public partial class MsgUserBingoData : global::ProtoBuf.IExtensible
  {
    public MsgUserBingoData() {}

    private uint _bingo_season_uid;
    /// <summary>
    /// Varint rather than the fixed32 used for uids elsewhere: a season uid of 300 takes two bytes
    /// (0xAC 0x02) after the 0x08 key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bingo_season_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bingo_season_uid
    {
      get { return _bingo_season_uid; }
      set { _bingo_season_uid = value; }
    }
    private uint _bingo_set;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bingo_set", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bingo_set
    {
      get { return _bingo_set; }
      set { _bingo_set = value; }
    }
    private uint _bingo_phase;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bingo_phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bingo_phase
    {
      get { return _bingo_phase; }
      set { _bingo_phase = value; }
    }
    private bool _is_bingo_change;
    /// <summary>
    /// A false flag is never sent, so the receiver cannot tell an explicit false from an omitted
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_bingo_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_bingo_change
    {
      get { return _is_bingo_change; }
      set { _is_bingo_change = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
