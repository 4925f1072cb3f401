/*
 * Protobuf-net request holding a summon uid and two user monster ids as fields 1 to 3. All three
 * are optional with zero defaults, so protobuf-net writes only non-zero values and fills any
 * missing field with 0 on read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMonsterSummon")]
  public partial class ReqMonsterSummon : global::ProtoBuf.IExtensible
  {
    public ReqMonsterSummon() {}

    private uint _summon_uid;
    /// <summary>
    /// Field 1 is a 32-bit unsigned varint. A uid of 0 is omitted from the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"summon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint summon_uid
    {
      get { return _summon_uid; }
      set { _summon_uid = value; }
    }
    private ulong _left_user_monster_id;
    /// <summary>
    /// Field 2. Since 0 is the default, a receiver cannot tell a sent 0 from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"left_user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong left_user_monster_id
    {
      get { return _left_user_monster_id; }
      set { _left_user_monster_id = value; }
    }
    private ulong _right_user_monster_id;
    /// <summary>
    /// Field 3 is encoded like field 2. The tag numbers, not the left and right names, decide which
    /// property a value lands in when read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"right_user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong right_user_monster_id
    {
      get { return _right_user_monster_id; }
      set { _right_user_monster_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
