/*
 * Declares no data. A serialized instance is empty unless unknown fields were read into it; in
 * that case they are written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspWithdrawUnregAccount")]
  public partial class RspWithdrawUnregAccount : global::ProtoBuf.IExtensible
  {
    public RspWithdrawUnregAccount() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
