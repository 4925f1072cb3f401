/*
 * Response message with no fields. Incoming data it does not declare is kept in extensionObject
 * rather than discarded, then emitted again on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserScout")]
  public partial class RspUserScout : global::ProtoBuf.IExtensible
  {
    public RspUserScout() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
