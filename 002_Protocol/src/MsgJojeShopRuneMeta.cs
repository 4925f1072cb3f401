/*
 * Rune data for a shop entry: rare and rune_uid as varint uints, plus a list of effect numbers.
 * Absent scalars read back as 0, so callers cannot tell an explicit 0 from a missing field. The
 * list starts empty and is never null.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgJojeShopRuneMeta")]
  public partial class MsgJojeShopRuneMeta : global::ProtoBuf.IExtensible
  {
    public MsgJojeShopRuneMeta() {}

    private uint _rare;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rare
    {
      get { return _rare; }
      set { _rare = value; }
    }
    private uint _rune_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rune_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rune_uid
    {
      get { return _rune_uid; }
      set { _rune_uid = value; }
    }
    /// <summary>
    /// Without IsPacked, each effect is written as its own tag-3 varint. Three small effects
    /// therefore cost three tag bytes plus three value bytes. Reading appends them in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _optional_effects = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(3, Name=@"optional_effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<uint> optional_effects
    {
      get { return _optional_effects; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
