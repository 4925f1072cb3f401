/*
 * Protobuf contract with no fields; serializing it yields an empty payload unless unknown fields
 * were kept in its extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetFriends")]
  public partial class ReqGetFriends : global::ProtoBuf.IExtensible
  {
    public ReqGetFriends() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
