/*
 * Declares no fields, so it serializes empty. Unknown fields from a peer survive a round trip
 * through extensionObject, which is created only when first needed.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserStorage")]
  public partial class MsgUserStorage : global::ProtoBuf.IExtensible
  {
    public MsgUserStorage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
