/*
 * Empty protobuf-net contract. extensionObject begins null and is created only when
 * GetExtensionObject is called with createIfMissing true, as protobuf-net does when it meets an
 * unknown field.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUpdateUserLikeTicketCount")]
  public partial class RspUpdateUserLikeTicketCount : global::ProtoBuf.IExtensible
  {
    public RspUpdateUserLikeTicketCount() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
