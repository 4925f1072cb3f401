/*
 * Response message wrapping an optional MsgUserBingoData in field 1, which is null when not sent.
 * Unknown fields are kept for re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserBingoData")]
  public partial class RspUserBingoData : global::ProtoBuf.IExtensible
  {
    public RspUserBingoData() {}

    /// <summary>
    /// protobuf-net omits this field while it is null, and a field missing on read leaves it null.
    /// Consumers must null-check it.
    /// </summary>
    private MsgUserBingoData _user_bingo_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_bingo_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserBingoData user_bingo_data
    {
      get { return _user_bingo_data; }
      set { _user_bingo_data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
