/*
 * Protobuf message carrying one string field, public_key, under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAccount")]
  public partial class MsgAccount : global::ProtoBuf.IExtensible
  {
    public MsgAccount() {}


    /// <summary>
    /// Starts as the empty string, which matches DefaultValue, so protobuf-net leaves the field out
    /// while it is still empty. A value read from the wire replaces it.
    /// </summary>
    private string _public_key = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"public_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string public_key
    {
      get { return _public_key; }
      set { _public_key = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
