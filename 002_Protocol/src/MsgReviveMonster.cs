/*
 * Carries one revive-monster entry between peers as a protobuf-net message: nine optional scalar
 * or sub-message fields and one repeated list, each bound to a fixed tag number. Encoding is
 * driven entirely by the ProtoMember attributes, and the class holds no logic beyond plain
 * property storage. A field whose value equals its declared default is left off the wire, and a
 * field missing from incoming data keeps its starting value, so the receiver cannot tell zero from
 * unset. Tags this class does not declare are kept in the extension object and written back out on
 * the next encode.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReviveMonster")]
  public partial class MsgReviveMonster : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor before it fills the
    /// fields from the stream.
    /// </summary>
    public MsgReviveMonster() {}


    private uint _uid;
    /// <summary>
    /// FixedSize makes this uid a fixed32, always the tag plus four bytes. A uid of 7 therefore
    /// costs 5 bytes here, against 2 as a varint, but a uid of 2^28 or more would cost 6 as a
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _kind;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint kind
    {
      get { return _kind; }
      set { _kind = value; }
    }

    private ulong _open_date;
    /// <summary>
    /// TwosComplement on a ulong is a plain varint, so small values shrink, while a value at or
    /// above 2^63 takes ten bytes. Keeping tag 3 unchanged is what lets other peers go on reading
    /// the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong open_date
    {
      get { return _open_date; }
      set { _open_date = value; }
    }

    private ulong _close_date;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"close_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong close_date
    {
      get { return _close_date; }
      set { _close_date = value; }
    }

    private MsgPrice _price;
    /// <summary>
    /// A null price is not written, and a message without tag 5 leaves price null, so readers must
    /// check for null before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }

    private uint _egg;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"egg", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint egg
    {
      get { return _egg; }
      set { _egg = value; }
    }

    private uint _cutscene_uid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cutscene_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cutscene_uid
    {
      get { return _cutscene_uid; }
      set { _cutscene_uid = value; }
    }

    private uint _special_reward;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"special_reward", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint special_reward
    {
      get { return _special_reward; }
      set { _special_reward = value; }
    }

    private uint _special_count;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"special_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint special_count
    {
      get { return _special_count; }
      set { _special_count = value; }
    }

    private uint _revive_monsters_uid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"revive_monsters_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint revive_monsters_uid
    {
      get { return _revive_monsters_uid; }
      set { _revive_monsters_uid = value; }
    }

    private readonly global::System.Collections.Generic.List<uint> _ban_monster_uids = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// The list is repeated and not packed, so each uid is written as its own tag-11 entry of 5
    /// bytes; three banned uids cost 15 bytes. The list is created once and exposed only through a
    /// getter, decoding adds to it, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"ban_monster_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> ban_monster_uids
    {
      get { return _ban_monster_uids; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Hands protobuf-net the store for undeclared tags, creating it only when asked to, so unknown
    /// fields survive a decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
