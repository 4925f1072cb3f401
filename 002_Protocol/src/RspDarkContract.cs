/*
 * Protobuf-net contract carrying one nested MsgContract, dark_contract, under tag 1;
 * RspDarkContractBonus uses the same type under the name contract.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspDarkContract")]
  public partial class RspDarkContract : global::ProtoBuf.IExtensible
  {
    public RspDarkContract() {}

    /// <summary>
    /// Null when unset: no tag 1 is written and a reply lacking it reads back as null.
    /// </summary>
    private MsgContract _dark_contract = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dark_contract", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgContract dark_contract
    {
      get { return _dark_contract; }
      set { _dark_contract = value; }
    }


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
