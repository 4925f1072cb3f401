/*
 * Describes a super-evolution option for protobuf-net: a source monster uid, the list of uids it
 * can become, and an optional nested stone requirement and price. The list and the nested messages
 * are the non-trivial parts, and the rest are fixed32 scalars.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSuperEvolutionMonster")]
  public partial class MsgSuperEvolutionMonster : global::ProtoBuf.IExtensible
  {
    public MsgSuperEvolutionMonster() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _monster_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    /// <summary>
    /// Repeated fixed32 without packing, so each uid is written as its own keyed entry and three
    /// targets take fifteen bytes. The list is never null, and deserialization appends into it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _to_monster_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(3, Name=@"to_monster_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> to_monster_uids
    {
      get { return _to_monster_uids; }
    }

    /// <summary>
    /// Pairs a uid with an amount. Null means none was sent, since null is the DefaultValue and is
    /// not written.
    /// </summary>
    private MsgUidAndAmount _need_super_stone = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"need_super_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUidAndAmount need_super_stone
    {
      get { return _need_super_stone; }
      set { _need_super_stone = value; }
    }

    private MsgPrice _price = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
