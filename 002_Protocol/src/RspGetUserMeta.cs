/*
 * An empty protobuf-net contract used as a reply; only its type is meaningful to a reader.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetUserMeta")]
  public partial class RspGetUserMeta : global::ProtoBuf.IExtensible
  {
    public RspGetUserMeta() {}


    /// <summary>
    /// Captures fields outside the contract so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
