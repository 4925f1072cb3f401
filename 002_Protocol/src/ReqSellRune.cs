/*
 * Protobuf-net request with no fields, encoding as an empty body; unknown fields read in are kept
 * in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSellRune")]
  public partial class ReqSellRune : global::ProtoBuf.IExtensible
  {
    public ReqSellRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
