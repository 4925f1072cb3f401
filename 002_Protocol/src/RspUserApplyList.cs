/*
 * Response message declaring no fields. It round-trips unknown data through extensionObject, which
 * GetExtensionObject creates on demand through protobuf-net's Extensible helper.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserApplyList")]
  public partial class RspUserApplyList : global::ProtoBuf.IExtensible
  {
    public RspUserApplyList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
