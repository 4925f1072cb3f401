/*
 * Protobuf contract with an empty field list, so its encoding is empty except for unknown fields
 * held in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetGiftAll")]
  public partial class ReqGetGiftAll : global::ProtoBuf.IExtensible
  {
    public ReqGetGiftAll() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
