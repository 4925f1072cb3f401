/*
 * Protobuf-net contract with only the extension hook and no data members; it serializes to nothing
 * beyond any unknown fields it captured.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqShareCaptureFestival")]
  public partial class ReqShareCaptureFestival : global::ProtoBuf.IExtensible
  {
    public ReqShareCaptureFestival() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
