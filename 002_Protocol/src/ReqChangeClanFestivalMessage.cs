/*
 * Protobuf contract with a single string message under tag 1. Unknown fields read in are kept in
 * extensionObject and re-emitted on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeClanFestivalMessage")]
  public partial class ReqChangeClanFestivalMessage : global::ProtoBuf.IExtensible
  {
    public ReqChangeClanFestivalMessage() {}

    /// <summary>
    /// Starts as an empty string, matching DefaultValue, so an empty message is not sent. When tag
    /// 1 is absent, the reader keeps the empty string from this initializer.
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
