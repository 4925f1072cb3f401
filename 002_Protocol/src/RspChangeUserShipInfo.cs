/*
 * Protobuf-net contract with one optional bool, is_change_ship, under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspChangeUserShipInfo")]
  public partial class RspChangeUserShipInfo : global::ProtoBuf.IExtensible
  {
    public RspChangeUserShipInfo() {}

    /// <summary>
    /// A bool is a one-byte varint on the wire; false equals the DefaultValue and is skipped, so
    /// only true produces tag 1 and an absent tag reads as false.
    /// </summary>
    private bool _is_change_ship;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_change_ship", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_change_ship
    {
      get { return _is_change_ship; }
      set { _is_change_ship = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
