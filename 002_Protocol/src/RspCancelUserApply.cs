/*
 * Protobuf-net contract without declared fields; only unknown tags, if any, travel with it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCancelUserApply")]
  public partial class RspCancelUserApply : global::ProtoBuf.IExtensible
  {
    public RspCancelUserApply() {}


    /// <summary>
    /// Holds those unknown tags; null until first requested with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
