/*
 * Declares no fields, so only the message type is conveyed; unrecognised fields are preserved in
 * the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserScout")]
  public partial class ReqUserScout : global::ProtoBuf.IExtensible
  {
    public ReqUserScout() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
