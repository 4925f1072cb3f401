/*
 * Describes a contractor season as a protobuf-net message: its uid, a name given as a number, a
 * list of MsgContractor entries and an ext_img string. Each MsgContractor inside contractors is a
 * full message with its own unknown-field store.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgContractorSeason")]
  public partial class MsgContractorSeason : global::ProtoBuf.IExtensible
  {
    public MsgContractorSeason() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// name is a uint in fixed32, not text; it is written as four bytes whenever it is not 0.
    /// </summary>
    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// A read-only list that is filled by appending during deserialization. An empty list writes
    /// nothing, so a season with no contractors and a season whose tag 3 was missing read back the
    /// same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgContractor> _contractors = new global::System.Collections.Generic.List<MsgContractor>();
    [global::ProtoBuf.ProtoMember(3, Name=@"contractors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgContractor> contractors
    {
      get { return _contractors; }
    }
    /// <summary>
    /// Starts as "" and is not written while it still equals that DefaultValue.
    /// </summary>
    private string _ext_img = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ext_img", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ext_img
    {
      get { return _ext_img; }
      set { _ext_img = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
