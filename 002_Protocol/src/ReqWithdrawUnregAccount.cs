/*
 * Has no declared members, so its payload is empty apart from unknown fields the extension object
 * captured on input.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqWithdrawUnregAccount")]
  public partial class ReqWithdrawUnregAccount : global::ProtoBuf.IExtensible
  {
    public ReqWithdrawUnregAccount() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
