/*
 * Protobuf contract with no declared fields, so an instance serializes to an empty payload;
 * unknown fields read into it are stored in extensionObject and re-emitted on write.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCaptureFestivalInfo")]
  public partial class ReqCaptureFestivalInfo : global::ProtoBuf.IExtensible
  {
    public ReqCaptureFestivalInfo() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
