/*
 * Protobuf-net contract with no fields of its own; only unknown tags would appear in its body.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCaptureFestivals")]
  public partial class RspCaptureFestivals : global::ProtoBuf.IExtensible
  {
    public RspCaptureFestivals() {}


    /// <summary>
    /// Keeps those unknown tags across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
