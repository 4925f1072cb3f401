/*
 * Protobuf-net contract wrapping one nested MsgContract under tag 1, the same payload type as
 * RspDarkContract.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspDarkContractBonus")]
  public partial class RspDarkContractBonus : global::ProtoBuf.IExtensible
  {
    public RspDarkContractBonus() {}

    /// <summary>
    /// Null by default and omitted when null; a message without tag 1 leaves it null, so check
    /// before use.
    /// </summary>
    private MsgContract _contract = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contract", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgContract contract
    {
      get { return _contract; }
      set { _contract = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
