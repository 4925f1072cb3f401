/*
 * Protobuf contract with four optional fields: a varint emblem_uid and three strings, under tags 1
 * to 4. A field equal to its default is not written. The receiver keeps its own initial value for
 * any tag it does not see, so a partly filled instance sends only the fields that were changed
 * from their defaults.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeClanData")]
  public partial class ReqChangeClanData : global::ProtoBuf.IExtensible
  {
    public ReqChangeClanData() {}

    /// <summary>
    /// Varint-encoded. A value of 0 equals the default and is omitted.
    /// </summary>
    private uint _emblem_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"emblem_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint emblem_uid
    {
      get { return _emblem_uid; }
      set { _emblem_uid = value; }
    }
    /// <summary>
    /// Initialised to an empty string, matching DefaultValue. An empty desc is not written, and a
    /// reader with no tag 2 keeps the empty string.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Same rule as desc: written under tag 3 only when it differs from the empty-string default.
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Written under tag 4 only when it differs from the empty-string default. When absent, the
    /// reader keeps its initial value.
    /// </summary>
    private string _notice = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
