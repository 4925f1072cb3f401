/*
 * Field-less protobuf-net contract; its body holds only unknown tags, if any were received.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCheckCVCChampClan")]
  public partial class RspCheckCVCChampClan : global::ProtoBuf.IExtensible
  {
    public RspCheckCVCChampClan() {}


    /// <summary>
    /// Created on first request with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
