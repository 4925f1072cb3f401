/*
 * Holds one contractor entry as a protobuf-net message, with monster_uid and ext_img as single
 * fields and mon_comments as a list of uint values. All three are optional on the wire. ext_img
 * starts as the empty string rather than null, so readers get "" when the sender left it out.
 */
namespace Protocol
{
  /// <summary>One contractor of a contractor season: its monster, the monster's lines and its picture.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgContractor")]
  public partial class MsgContractor : global::ProtoBuf.IExtensible
  {
    public MsgContractor() {}

    private uint _monster_uid = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }
    /// <summary>
    /// The member is not packed, so each entry of mon_comments is written as its own varint under
    /// tag 2. Entries keep the order in which they were received, and duplicates are kept as well.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _mon_comments = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"mon_comments", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> mon_comments
    {
      get { return _mon_comments; }
    }
    private string _ext_img = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ext_img", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
