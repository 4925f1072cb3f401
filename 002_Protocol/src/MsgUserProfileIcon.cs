/*
 * Pairs a numeric uid with an icon_name string as optional fields 1 and 2.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserProfileIcon")]
  public partial class MsgUserProfileIcon : global::ProtoBuf.IExtensible
  {
    public MsgUserProfileIcon() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// icon_name starts as "" and is sent as a length-prefixed UTF-8 string under key 0x12. The
    /// empty string is the declared default, so it is left out, and an absent field reads back as
    /// "".
    /// </summary>
    private string _icon_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon_name
    {
      get { return _icon_name; }
      set { _icon_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
