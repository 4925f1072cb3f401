/*
 * Protobuf message with four optional fields under tags 1 to 4: two unsigned numbers, a flag and a
 * string.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgArenaGrade")]
  public partial class MsgArenaGrade : global::ProtoBuf.IExtensible
  {
    public MsgArenaGrade() {}


    /// <summary>
    /// FixedSize always writes uid as exactly four bytes, unlike the varint used for
    /// MsgArenaCandidate.winning_point. 0 is the default and is not written.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Also four fixed bytes on the wire; the class does no range check, so any uint is accepted.
    /// </summary>
    private uint _min_winning_point;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"min_winning_point", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint min_winning_point
    {
      get { return _min_winning_point; }
      set { _min_winning_point = value; }
    }

    /// <summary>
    /// false is the default, so only a true flag is written, as a one-byte varint after its tag.
    /// </summary>
    private bool _is_champion;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_champion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_champion
    {
      get { return _is_champion; }
      set { _is_champion = value; }
    }

    /// <summary>
    /// Starts empty rather than null; an empty icon matches DefaultValue and is left out when
    /// writing.
    /// </summary>
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
