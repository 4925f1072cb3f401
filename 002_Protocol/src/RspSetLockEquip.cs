/*
 * Declares a protobuf-net message with a single optional boolean, locked, under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSetLockEquip")]
  public partial class RspSetLockEquip : global::ProtoBuf.IExtensible
  {
    public RspSetLockEquip() {}

    /// <summary>
    /// False equals the default and is never written. Only true reaches the wire, so a decoded
    /// false covers both "unlocked" and "not sent".
    /// </summary>
    private bool _locked;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"locked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool locked
    {
      get { return _locked; }
      set { _locked = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
