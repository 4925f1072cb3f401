/*
 * Describes one equipment item as a protobuf-net message. It holds uid, name, grade, rare, an icon
 * string, euqip_optional_effect_idx, a list of MsgRuneEffect effects and a part. The numeric
 * fields are fixed32, icon defaults to the empty string and part defaults to EPT_None. With every
 * default omitted and the list empty, a newly constructed MsgEquip serializes to no bytes at all.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEquip")]
  public partial class MsgEquip : global::ProtoBuf.IExtensible
  {
    public MsgEquip() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// grade and rare are each fixed32, so a value of 3 costs five bytes: one tag byte and four
    /// value bytes.
    /// </summary>
    private uint _grade;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    private uint _rare;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rare
    {
      get { return _rare; }
      set { _rare = value; }
    }

    private string _icon = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    /// <summary>
    /// euqip_optional_effect_idx is a single fixed32 number under tag 6, kept apart from the
    /// effects list that follows it.
    /// </summary>
    private uint _euqip_optional_effect_idx;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"euqip_optional_effect_idx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint euqip_optional_effect_idx
    {
      get { return _euqip_optional_effect_idx; }
      set { _euqip_optional_effect_idx = value; }
    }

    /// <summary>
    /// The list is readonly and is filled by Add during deserialization. Each effect is its own
    /// length-delimited entry under tag 7, in the order received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgRuneEffect> _effects = new global::System.Collections.Generic.List<MsgRuneEffect>();
    [global::ProtoBuf.ProtoMember(7, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgRuneEffect> effects
    {
      get { return _effects; }
    }

    /// <summary>
    /// EPT_None is the initializer and the DefaultValue, so an item with no part writes no tag 8
    /// and reads back as EPT_None.
    /// </summary>
    private EquipPartType _part = EquipPartType.EPT_None;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EquipPartType.EPT_None)]
    public EquipPartType part
    {
      get { return _part; }
      set { _part = value; }
    }

    /// <summary>
    /// Unknown tags read into a MsgEquip are stored here and are written out again on
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
