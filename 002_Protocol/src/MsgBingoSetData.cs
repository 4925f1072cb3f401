/*
 * Protobuf message of three unsigned numbers, bingo_uid, set and bingo_max_count, all written as
 * fixed four-byte values under tags 1 to 3.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBingoSetData")]
  public partial class MsgBingoSetData : global::ProtoBuf.IExtensible
  {
    public MsgBingoSetData() {}


    /// <summary>
    /// FixedSize means a 4-byte little-endian value after the tag, so even 1 costs four bytes; 0 is
    /// omitted.
    /// </summary>
    private uint _bingo_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bingo_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bingo_uid
    {
      get { return _bingo_uid; }
      set { _bingo_uid = value; }
    }

    /// <summary>
    /// The property is named set, which is only a contextual keyword in C#, so it is legal as a
    /// member name while the accessor inside still uses set as the setter.
    /// </summary>
    private uint _set;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"set", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint set
    {
      get { return _set; }
      set { _set = value; }
    }

    /// <summary>
    /// Encoded the same way as the other two fields and omitted when 0.
    /// </summary>
    private uint _bingo_max_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bingo_max_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bingo_max_count
    {
      get { return _bingo_max_count; }
      set { _bingo_max_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
