/*
 * Protobuf contract with two optional fields: a string name under tag 1 and a varint ShipLobbyType
 * under tag 2. Unknown fields are kept in extensionObject.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeUserShipInfo")]
  public partial class ReqChangeUserShipInfo : global::ProtoBuf.IExtensible
  {
    public ReqChangeUserShipInfo() {}

    /// <summary>
    /// Initialised to an empty string, matching DefaultValue. An empty name is therefore not
    /// written, and a reader that finds no tag 1 keeps an empty string.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Starts at the enum's zero value, the DefaultValue, so that member is never written. A reader
    /// without tag 2 ends up with the same zero member.
    /// </summary>
    private ShipLobbyType _ship_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ship_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ShipLobbyType))]
    public ShipLobbyType ship_type
    {
      get { return _ship_type; }
      set { _ship_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
