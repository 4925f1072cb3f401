/*
 * Empty protobuf-net contract; no members are declared, so only unknown tags could travel in it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCheckUserName")]
  public partial class RspCheckUserName : global::ProtoBuf.IExtensible
  {
    public RspCheckUserName() {}


    /// <summary>
    /// Lazily allocated holder for those tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
