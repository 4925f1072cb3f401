/*
 * Protobuf-net request carrying a single user monster id, with unknown incoming fields kept in the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMonsterBeyond")]
  public partial class ReqMonsterBeyond : global::ProtoBuf.IExtensible
  {
    public ReqMonsterBeyond() {}

    private ulong _user_monster_id;
    /// <summary>
    /// Field 1 is an unsigned varint. A value of 0 equals the declared default, so it is skipped
    /// when writing, and an absent field decodes as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_monster_id
    {
      get { return _user_monster_id; }
      set { _user_monster_id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
