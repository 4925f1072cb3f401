/*
 * An empty protobuf-net contract whose instances serialize to no declared fields, so only the
 * reply type conveys anything.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetCaptureFestivalEventMessages")]
  public partial class RspGetCaptureFestivalEventMessages : global::ProtoBuf.IExtensible
  {
    public RspGetCaptureFestivalEventMessages() {}


    /// <summary>
    /// Lazily allocated holder for fields not declared by this type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
