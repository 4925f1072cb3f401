/*
 * Holds a log template: a fixed-size uid, a text string, a repeated list of meta strings and an
 * event_id string. text and event_id start non-null. meta starts as an empty list with no setter
 * and is never null.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLogTemplte")]
  public partial class MsgLogTemplte : global::ProtoBuf.IExtensible
  {
    public MsgLogTemplte() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private string _text = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }

    /// <summary>
    /// Each meta string is its own tag-3 length-delimited field. On read the entries are appended
    /// to the existing list in wire order, so their order is preserved.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _meta = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> meta
    {
      get { return _meta; }
    }
    private string _event_id = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string event_id
    {
      get { return _event_id; }
      set { _event_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
