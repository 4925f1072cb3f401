/*
 * Protobuf contract declaring no fields; its encoded form contains only the unknown fields the
 * extension object has kept, or nothing at all.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetCaptureFestivalEventMessages")]
  public partial class ReqGetCaptureFestivalEventMessages : global::ProtoBuf.IExtensible
  {
    public ReqGetCaptureFestivalEventMessages() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
