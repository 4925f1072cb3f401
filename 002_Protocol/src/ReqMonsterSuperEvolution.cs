/*
 * Protobuf-net request pairing a 64-bit user monster id with a 32-bit target monster uid. Both
 * fields are optional, and zero values are omitted from the encoded message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMonsterSuperEvolution")]
  public partial class ReqMonsterSuperEvolution : global::ProtoBuf.IExtensible
  {
    public ReqMonsterSuperEvolution() {}

    private ulong _user_monster_id;
    /// <summary>
    /// Field 1 is a ulong written as a varint. Large ids take up to ten bytes; 0 takes none because
    /// it is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_monster_id
    {
      get { return _user_monster_id; }
      set { _user_monster_id = value; }
    }
    private uint _target_monster_uid;
    /// <summary>
    /// Field 2 is a uint varint. A target of 0 is never written, so on receipt it looks the same as
    /// not being set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint target_monster_uid
    {
      get { return _target_monster_uid; }
      set { _target_monster_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
