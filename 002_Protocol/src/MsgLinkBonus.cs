/*
 * Describes one link bonus: fixed-size uint ids and counts, a bonus category, a new flag and an
 * optional sub-type value. The first four LinkBonusType members match the four fields of
 * MsgLinkBonusSubTypeValue by name. This class does not enforce any agreement between
 * link_bonus_type and which sub-type field is filled. Scalars equal to their defaults are not
 * written, and unknown tags are kept through a round trip.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLinkBonus")]
  public partial class MsgLinkBonus : global::ProtoBuf.IExtensible
  {
    public MsgLinkBonus() {}


    /// <summary>
    /// Wire values run from 1 to 5. LB_TYPE_ELEMENT (1) is the default of link_bonus_type, so an
    /// element bonus writes no tag 3. A message without tag 3 reads back as LB_TYPE_ELEMENT.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LinkBonusType")]
    public enum LinkBonusType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"LB_TYPE_ELEMENT", Value=1)]
      LB_TYPE_ELEMENT = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"LB_TYPE_EVOLUTION", Value=2)]
      LB_TYPE_EVOLUTION = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"LB_TYPE_GENDER", Value=3)]
      LB_TYPE_GENDER = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"LB_TYPE_STAT", Value=4)]
      LB_TYPE_STAT = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"LB_TYPE_SECRET", Value=5)]
      LB_TYPE_SECRET = 5
    }

    /// <summary>
    /// Every uint here uses FixedSize, so each one present costs its one-byte tag plus four bytes.
    /// For example, non-zero uid, name and target take 15 bytes together; a zero field is not
    /// written at all.
    /// </summary>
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

    private MsgLinkBonus.LinkBonusType _link_bonus_type = MsgLinkBonus.LinkBonusType.LB_TYPE_ELEMENT;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"link_bonus_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgLinkBonus.LinkBonusType.LB_TYPE_ELEMENT)]
    public MsgLinkBonus.LinkBonusType link_bonus_type
    {
      get { return _link_bonus_type; }
      set { _link_bonus_type = value; }
    }

    private uint _desc;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    private uint _hint;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hint", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hint
    {
      get { return _hint; }
      set { _hint = value; }
    }

    private uint _proposer;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"proposer", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint proposer
    {
      get { return _proposer; }
      set { _proposer = value; }
    }

    /// <summary>
    /// new_tag is sent as a varint 0 or 1. false is the default and is not written, so an absent
    /// field and false read back the same.
    /// </summary>
    private bool _new_tag;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"new_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool new_tag
    {
      get { return _new_tag; }
      set { _new_tag = value; }
    }

    private uint _monster_count;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"monster_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_count
    {
      get { return _monster_count; }
      set { _monster_count = value; }
    }

    private uint _target;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint target
    {
      get { return _target; }
      set { _target = value; }
    }

    /// <summary>
    /// Starts null and is written only when assigned. Readers must null-check it even when
    /// link_bonus_type names a sub-type.
    /// </summary>
    private MsgLinkBonusSubTypeValue _sub_type_value = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sub_type_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgLinkBonusSubTypeValue sub_type_value
    {
      get { return _sub_type_value; }
      set { _sub_type_value = value; }
    }

    /// <summary>
    /// Unknown tags read from the wire are kept here and emitted again on write. Fields the other
    /// side added are therefore not dropped by a read-modify-write cycle.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
