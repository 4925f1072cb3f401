/*
 * Response message with no declared fields. Anything received under any field number is kept in
 * the extension object and serialized again unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspVerifyXignCodeCookie3")]
  public partial class RspVerifyXignCodeCookie3 : global::ProtoBuf.IExtensible
  {
    public RspVerifyXignCodeCookie3() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
