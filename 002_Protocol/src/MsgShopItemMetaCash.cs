/*
 * Lists per-store purchase data for a shop item as a protobuf-net message. The outer message holds
 * only a repeated list of the nested CashMetaData type. Each entry carries a store enum, a product
 * id string and a price, and has its own store for unknown tags. Entries arrive in the order they
 * were written, and nothing here checks for duplicates.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaCash")]
  public partial class MsgShopItemMetaCash : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaCash() {}


    private readonly global::System.Collections.Generic.List<MsgShopItemMetaCash.CashMetaData> _metas = new global::System.Collections.Generic.List<MsgShopItemMetaCash.CashMetaData>();
    /// <summary>
    /// Each entry is its own length-prefixed record under tag 1, and decoding into an existing
    /// instance adds to the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"metas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgShopItemMetaCash.CashMetaData> metas
    {
      get { return _metas; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CashMetaData")]
    public partial class CashMetaData : global::ProtoBuf.IExtensible
    {
      public CashMetaData() {}


      /// <summary>
      /// AppStoreDev is both the starting value and the default, so an entry for it omits tag 1,
      /// and an entry with no tag 1 reads as AppStoreDev.
      /// </summary>
      private AppStore _app_store = AppStore.AppStoreDev;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"app_store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(AppStore.AppStoreDev)]
      public AppStore app_store
      {
        get { return _app_store; }
        set { _app_store = value; }
      }

      private string _pid = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string pid
      {
        get { return _pid; }
        set { _pid = value; }
      }

      private uint _price_kr;
      /// <summary>
      /// price_kr is a uint sent as a varint, so a price of 1200 takes two bytes after the tag.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price_kr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint price_kr
      {
        get { return _price_kr; }
        set { _price_kr = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
