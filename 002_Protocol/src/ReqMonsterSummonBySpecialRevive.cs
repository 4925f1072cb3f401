/*
 * Protobuf-net request with a revive uid and a repeated list of 64-bit monster ids. Its wire
 * layout matches the ReqMonsterSummonByRevive contract, field for field.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMonsterSummonBySpecialRevive")]
  public partial class ReqMonsterSummonBySpecialRevive : global::ProtoBuf.IExtensible
  {
    public ReqMonsterSummonBySpecialRevive() {}

    private uint _revive_uid;
    /// <summary>
    /// Field 1 is an unsigned varint. A uid of 0 is the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revive_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint revive_uid
    {
      get { return _revive_uid; }
      set { _revive_uid = value; }
    }
    /// <summary>
    /// The list is read-only and allocated up front, so it is never null; deserialization appends
    /// into this instance rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _resource_monsters = new global::System.Collections.Generic.List<ulong>();
    /// <summary>
    /// The field is unpacked, so three ids become three separate tag-plus-varint entries.
    /// Duplicates are kept as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"resource_monsters", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> resource_monsters
    {
      get { return _resource_monsters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
