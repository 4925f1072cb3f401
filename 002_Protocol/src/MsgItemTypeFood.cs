/*
 * Pairs an element with a value for one entry of an item's food_datas list. Each entry travels as
 * its own length-delimited field 14 inside the item message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeFood")]
  public partial class MsgItemTypeFood : global::ProtoBuf.IExtensible
  {
    public MsgItemTypeFood() {}


    private MonsterElementType _element_type = MonsterElementType.ME_None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"element_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MonsterElementType.ME_None)]
    public MonsterElementType element_type
    {
      get { return _element_type; }
      set { _element_type = value; }
    }

    /// <summary>
    /// val is sent as four fixed bytes. An entry whose two fields equal their defaults (ME_None and
    /// 0) is written with an empty body.
    /// </summary>
    private uint _val;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint val
    {
      get { return _val; }
      set { _val = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
