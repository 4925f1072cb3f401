/*
 * Response message without data fields. With no extension data stored it encodes to zero bytes,
 * and decoding zero bytes yields a default instance.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserLevelUp")]
  public partial class RspUserLevelUp : global::ProtoBuf.IExtensible
  {
    public RspUserLevelUp() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
