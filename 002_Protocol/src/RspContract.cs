/*
 * Protobuf-net contract with no declared fields; only unknown tags can be carried.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspContract")]
  public partial class RspContract : global::ProtoBuf.IExtensible
  {
    public RspContract() {}


    /// <summary>
    /// Holds those tags; null until requested with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
