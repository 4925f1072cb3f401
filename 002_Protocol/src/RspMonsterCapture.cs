/*
 * Declares no members, so this protobuf-net reply conveys only its type and any unknown fields it
 * retained.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspMonsterCapture")]
  public partial class RspMonsterCapture : global::ProtoBuf.IExtensible
  {
    public RspMonsterCapture() {}


    /// <summary>
    /// Allocated on demand for those unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
