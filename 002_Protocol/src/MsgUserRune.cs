/*
 * Describes one rune record: a 64-bit id, a 32-bit rune_uid, rare and tier values, equipped and
 * alive flags, born_optional_effect_cnt and a list of optional_effects. Scalar fields are omitted
 * at 0 or false. optional_effects is a fixed list that is filled in place.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserRune")]
  public partial class MsgUserRune : global::ProtoBuf.IExtensible
  {
    public MsgUserRune() {}

    /// <summary>
    /// id is the only 64-bit scalar here, so its range is wider than rune_uid's. Both are varints
    /// and cost one byte each for values below 128.
    /// </summary>
    private ulong _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _rune_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rune_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rune_uid
    {
      get { return _rune_uid; }
      set { _rune_uid = value; }
    }
    private uint _rare;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rare
    {
      get { return _rare; }
      set { _rare = value; }
    }
    private uint _tier;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tier
    {
      get { return _tier; }
      set { _tier = value; }
    }
    private bool _equipped;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"equipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool equipped
    {
      get { return _equipped; }
      set { _equipped = value; }
    }
    private bool _alive;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"alive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool alive
    {
      get { return _alive; }
      set { _alive = value; }
    }
    /// <summary>
    /// born_optional_effect_cnt is separate from optional_effects, and the two are never compared
    /// here, so the count does not have to match the list's length.
    /// </summary>
    private uint _born_optional_effect_cnt;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"born_optional_effect_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint born_optional_effect_cnt
    {
      get { return _born_optional_effect_cnt; }
      set { _born_optional_effect_cnt = value; }
    }
    /// <summary>
    /// The field is readonly and the property has no setter, so the list reference never changes.
    /// Deserializing into an instance that already holds effects appends to them, so emptying the
    /// list takes Clear().
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _optional_effects = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// Each element gets its own key 0x40: effects [3, 200] are written as 40 03 40 C8 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"optional_effects", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> optional_effects
    {
      get { return _optional_effects; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
