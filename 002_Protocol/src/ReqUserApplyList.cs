/*
 * Field-less request; only its type is conveyed, and fields not declared here are kept by the
 * extension object instead of being discarded.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserApplyList")]
  public partial class ReqUserApplyList : global::ProtoBuf.IExtensible
  {
    public ReqUserApplyList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
