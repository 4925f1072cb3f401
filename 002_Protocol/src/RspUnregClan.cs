/*
 * Response message declaring no fields. Unknown fields read from the wire are stored lazily in
 * extensionObject and emitted again when the message is written.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUnregClan")]
  public partial class RspUnregClan : global::ProtoBuf.IExtensible
  {
    public RspUnregClan() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
