/*
 * Protobuf-net request with no declared members; it serializes to an empty body, and the extension
 * object captures anything unrecognised.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMonsterCapture")]
  public partial class ReqMonsterCapture : global::ProtoBuf.IExtensible
  {
    public ReqMonsterCapture() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
