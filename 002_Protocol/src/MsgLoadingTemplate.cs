/*
 * Describes one loading template: a fixed-size uid, msg text, a signed count, an img string and an
 * option. Each field equal to its default is skipped on write and restored from its initializer on
 * read. The strings start non-null. Unknown tags are preserved in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLoadingTemplate")]
  public partial class MsgLoadingTemplate : global::ProtoBuf.IExtensible
  {
    public MsgLoadingTemplate() {}


    /// <summary>
    /// NONE is 1, not 0. It is the default of option, so a template with NONE writes no tag 5, and
    /// a missing tag 5 reads back as NONE.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TemplateOption")]
    public enum TemplateOption
    {
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"SNS_LOGIN", Value=2)]
      SNS_LOGIN = 2
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private string _msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

    /// <summary>
    /// count is a signed int sent as TwosComplement. Non-negative values below 128 take one byte. A
    /// negative value such as -1 is sign-extended to 64 bits and becomes a ten-byte varint.
    /// </summary>
    private int _count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private string _img = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"img", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string img
    {
      get { return _img; }
      set { _img = value; }
    }

    private MsgLoadingTemplate.TemplateOption _option = MsgLoadingTemplate.TemplateOption.NONE;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgLoadingTemplate.TemplateOption.NONE)]
    public MsgLoadingTemplate.TemplateOption option
    {
      get { return _option; }
      set { _option = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
