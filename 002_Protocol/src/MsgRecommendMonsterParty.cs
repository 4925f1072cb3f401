/*
 * Describes a recommended party: an id, a battle type kept as a plain int, a list of monster uids
 * and a vote count, all written as varints.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRecommendMonsterParty")]
  public partial class MsgRecommendMonsterParty : global::ProtoBuf.IExtensible
  {
    public MsgRecommendMonsterParty() {}


    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Held as a plain int rather than an enum type. As a signed varint, a negative value would
    /// take ten bytes.
    /// </summary>
    private int _battle_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }

    /// <summary>
    /// Repeated and unpacked: each uid gets its own tag byte plus a varint, so uids 5 and 300 cost
    /// 2 and 3 bytes. List order is kept, and deserializing appends to the existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _monster_uid = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(3, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> monster_uid
    {
      get { return _monster_uid; }
    }

    private uint _vote_count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vote_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vote_count
    {
      get { return _vote_count; }
      set { _vote_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
