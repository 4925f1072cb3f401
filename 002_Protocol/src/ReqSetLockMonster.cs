/*
 * Asks to set the locked flag of one user monster, which is identified by a 64-bit id, as a
 * two-field protobuf-net message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetLockMonster")]
  public partial class ReqSetLockMonster : global::ProtoBuf.IExtensible
  {
    public ReqSetLockMonster() {}

    /// <summary>
    /// Encoded as a varint under field 1; the default 0 is not written, so a missing id and an id
    /// of 0 read back the same.
    /// </summary>
    private ulong _user_monster_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_monster_id
    {
      get { return _user_monster_id; }
      set { _user_monster_id = value; }
    }
    /// <summary>
    /// False is the default and is left off the wire, so only locked = true adds bytes for field 2.
    /// </summary>
    private bool _locked;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"locked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool locked
    {
      get { return _locked; }
      set { _locked = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
