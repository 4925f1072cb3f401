/*
 * Describes a shop purchase: which shop item, how many, a purchase id, an optional store receipt
 * and the shop type, each under a fixed protobuf-net field number. The receipt is a nested
 * contract with its own fields and its own extension store, written as a length-delimited
 * submessage under field 4 only when it is not null. Every field relies on its declared default,
 * so zeros, empty strings and null are omitted by the writer and come back as those same defaults
 * on the reader side.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqShopPurchase")]
  public partial class ReqShopPurchase : global::ProtoBuf.IExtensible
  {
    public ReqShopPurchase() {}

    /// <summary>
    /// Written as a varint under field 1; uid 0 is the default and is not sent.
    /// </summary>
    private uint _shop_item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shop_item_uid
    {
      get { return _shop_item_uid; }
      set { _shop_item_uid = value; }
    }
    /// <summary>
    /// No bound is checked here; count = 3 writes field 2 with value 3, while count = 0 writes
    /// nothing and decodes as 0.
    /// </summary>
    private uint _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// A 64-bit id carried as field 3; like the other numbers, 0 is omitted.
    /// </summary>
    private ulong _purchase_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"purchase_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong purchase_id
    {
      get { return _purchase_id; }
      set { _purchase_id = value; }
    }
    /// <summary>
    /// Null by default, so a purchase with no receipt sends no field 4; once set, the receipt's own
    /// fields are serialized inside it.
    /// </summary>
    private ReqShopPurchase.ReceiptInfo _receipt = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ReqShopPurchase.ReceiptInfo receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    /// <summary>
    /// The enum is stored as its integer value in varint form; the value 0 is the default and is
    /// left out.
    /// </summary>
    private IngameShopType _shop_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(IngameShopType))]
    public IngameShopType shop_type
    {
      get { return _shop_type; }
      set { _shop_type = value; }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiptInfo")]
    public partial class ReceiptInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Store receipt details nested inside the purchase request; as a separate contract its field
      /// numbers 1 to 7 are independent of the outer ones.
      /// </summary>
      public ReceiptInfo() {}
      /// <summary>
      /// The strings here start empty rather than null, and an empty value is not written, so a
      /// reader gets an empty string for anything that was not sent.
      /// </summary>
      private string _pid = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string pid
      {
        get { return _pid; }
        set { _pid = value; }
      }
      private string _token = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string token
      {
        get { return _token; }
        set { _token = value; }
      }
      /// <summary>
      /// Enum sent as a varint under field 3; its 0 value is omitted like the other defaults.
      /// </summary>
      private AppStore _store;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(AppStore))]
      public AppStore store
      {
        get { return _store; }
        set { _store = value; }
      }
      private string _signature = "";
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string signature
      {
        get { return _signature; }
        set { _signature = value; }
      }
      private string _currency_unit = "";
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currency_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string currency_unit
      {
        get { return _currency_unit; }
        set { _currency_unit = value; }
      }
      /// <summary>
      /// Uses FixedSize, so a nonzero price always takes four bytes plus its tag; 4.99f travels as
      /// the nearest 32-bit float, not an exact decimal.
      /// </summary>
      private float _price;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float price
      {
        get { return _price; }
        set { _price = value; }
      }
      private string _etc = "";
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"etc", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string etc
      {
        get { return _etc; }
        set { _etc = value; }
      }
      /// <summary>
      /// Unknown fields inside the receipt are kept here, apart from the outer request's extension
      /// store.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
