/*
 * Protobuf-net contract that declares no fields, so its wire form is empty apart from preserved
 * unknown tags.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCaptureFestivalInfo")]
  public partial class RspCaptureFestivalInfo : global::ProtoBuf.IExtensible
  {
    public RspCaptureFestivalInfo() {}


    /// <summary>
    /// Lazily created store for those unknown tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
