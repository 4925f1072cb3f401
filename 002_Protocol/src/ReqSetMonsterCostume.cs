/*
 * Applies one costume, given by uid, to a list of user monsters; the ids form a repeated field and
 * the costume uid is a single optional varint.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetMonsterCostume")]
  public partial class ReqSetMonsterCostume : global::ProtoBuf.IExtensible
  {
    public ReqSetMonsterCostume() {}

    /// <summary>
    /// Readonly and created with the instance, so callers fill it with Add rather than replacing
    /// it; each id is written as its own field 1 entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _user_monster_ids = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(1, Name=@"user_monster_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> user_monster_ids
    {
      get { return _user_monster_ids; }
    }
    /// <summary>
    /// A uid of 0 matches the default and is omitted from field 2.
    /// </summary>
    private uint _costume_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"costume_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costume_uid
    {
      get { return _costume_uid; }
      set { _costume_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
