/*
 * Carries shop_item_uid, a name and a 64-bit expire_date as optional fields 1 to 3. Each is
 * omitted from the wire when it holds its default of 0 or "".
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserShip")]
  public partial class MsgUserShip : global::ProtoBuf.IExtensible
  {
    public MsgUserShip() {}

    private uint _shop_item_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shop_item_uid
    {
      get { return _shop_item_uid; }
      set { _shop_item_uid = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// expire_date is a plain unsigned integer, and this code fixes no unit or epoch for it. 0 is
    /// the default: it is not written and cannot be told apart from an absent value.
    /// </summary>
    private ulong _expire_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expire_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong expire_date
    {
      get { return _expire_date; }
      set { _expire_date = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
