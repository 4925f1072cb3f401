/*
 * Describes one beyond step for a monster: monster_uid and beyond as fixed32, a repeated list of
 * nested MsgUidAndAmount messages and one nested MsgPrice. Nested messages are written
 * length-prefixed, and an unset price stays null and is not written.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterBeyond")]
  public partial class MsgMonsterBeyond : global::ProtoBuf.IExtensible
  {
    public MsgMonsterBeyond() {}


    private uint _monster_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    private uint _beyond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"beyond", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint beyond
    {
      get { return _beyond; }
      set { _beyond = value; }
    }

    /// <summary>
    /// Each entry is its own length-delimited field 3 with key 0x1A. The list starts empty and is
    /// never null, so a step with no required items sends nothing for this field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUidAndAmount> _required_items = new global::System.Collections.Generic.List<MsgUidAndAmount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"required_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUidAndAmount> required_items
    {
      get { return _required_items; }
    }

    /// <summary>
    /// Null is the default and is not written, so code that reads price must allow for null when
    /// the sender left it out.
    /// </summary>
    private MsgPrice _price = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
