/*
 * Returns one optional contract record under tag 1 as a nested, length-prefixed message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspLightContract")]
  public partial class RspLightContract : global::ProtoBuf.IExtensible
  {
    public RspLightContract() {}

    /// <summary>
    /// Null when tag 1 is missing, and a null value is omitted on write, so callers must check it
    /// before reading fields of the contract.
    /// </summary>
    private MsgContract _light_contract = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"light_contract", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgContract light_contract
    {
      get { return _light_contract; }
      set { _light_contract = value; }
    }


    /// <summary>
    /// Holds unknown wire fields for later rewriting.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
