/*
 * Protobuf-net contract with no declared members; it carries nothing but any unknown tags a peer
 * sends.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspChangeHelloMessage")]
  public partial class RspChangeHelloMessage : global::ProtoBuf.IExtensible
  {
    public RspChangeHelloMessage() {}


    /// <summary>
    /// Null until GetExtensionObject creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
