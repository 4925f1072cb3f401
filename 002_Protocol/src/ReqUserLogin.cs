/*
 * Login request carrying two key strings as fields 1 and 2 of a protobuf-net message; both default
 * to empty and are left off the wire while empty.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserLogin")]
  public partial class ReqUserLogin : global::ProtoBuf.IExtensible
  {
    public ReqUserLogin() {}

    /// <summary>
    /// Written as a length-prefixed UTF-8 string under field 1.
    /// </summary>
    private string _public_key = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"public_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string public_key
    {
      get { return _public_key; }
      set { _public_key = value; }
    }
    /// <summary>
    /// Field 2 uses the same string encoding; an unset value reads back as empty, not null.
    /// </summary>
    private string _private_key = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"private_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string private_key
    {
      get { return _private_key; }
      set { _private_key = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
