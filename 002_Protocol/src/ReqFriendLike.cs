/*
 * Protobuf contract with no declared fields. Its payload is empty apart from unknown fields the
 * extension object kept from a prior read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFriendLike")]
  public partial class ReqFriendLike : global::ProtoBuf.IExtensible
  {
    public ReqFriendLike() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
