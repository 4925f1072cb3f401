/*
 * Protobuf-net request declaring no fields, so it encodes as empty; unrecognised fields are kept
 * in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRefreshMyClanInfo")]
  public partial class ReqRefreshMyClanInfo : global::ProtoBuf.IExtensible
  {
    public ReqRefreshMyClanInfo() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
