/*
 * Posts a board entry made of a language string, a monster name and the message text, as three
 * optional string fields numbered 1 to 3.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqWriteBoard")]
  public partial class ReqWriteBoard : global::ProtoBuf.IExtensible
  {
    public ReqWriteBoard() {}

    /// <summary>
    /// All three strings start empty and are omitted while empty, so a post that sets only the
    /// message sends just field 3.
    /// </summary>
    private string _language = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string language
    {
      get { return _language; }
      set { _language = value; }
    }
    private string _monster_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string monster_name
    {
      get { return _monster_name; }
      set { _monster_name = value; }
    }
    /// <summary>
    /// Message text under field 3; this class applies no length limit, and the value is written as
    /// length-prefixed UTF-8.
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
