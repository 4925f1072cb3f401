/*
 * Gives an amount in some PriceType. The type is a varint under tag 1 that defaults to GOLD, and
 * the price is a fixed four-byte value under tag 2.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPrice")]
  public partial class MsgPrice : global::ProtoBuf.IExtensible
  {
    public MsgPrice() {}


    private PriceType _type = PriceType.GOLD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PriceType.GOLD)]
    public PriceType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// When nonzero, fixed-size encoding always takes four bytes plus the tag: a price of 100 costs
    /// five bytes instead of the two a varint would need. Zero is left out.
    /// </summary>
    private uint _price;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
