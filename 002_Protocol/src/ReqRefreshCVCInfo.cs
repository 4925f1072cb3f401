/*
 * Field-less protobuf-net request that serializes empty; any fields it does not know are kept in
 * the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRefreshCVCInfo")]
  public partial class ReqRefreshCVCInfo : global::ProtoBuf.IExtensible
  {
    public ReqRefreshCVCInfo() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
