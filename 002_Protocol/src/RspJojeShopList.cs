/*
 * Declares no members, so protobuf-net writes an empty body for it apart from preserved unknown
 * fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspJojeShopList")]
  public partial class RspJojeShopList : global::ProtoBuf.IExtensible
  {
    public RspJojeShopList() {}


    /// <summary>
    /// Stays null unless unknown tags were deserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
