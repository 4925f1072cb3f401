/*
 * Protobuf contract with no members of its own. Its wire form is empty apart from unknown fields
 * the extension object kept.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetUserShip")]
  public partial class ReqGetUserShip : global::ProtoBuf.IExtensible
  {
    public ReqGetUserShip() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
