/*
 * An empty protobuf-net contract with no tagged members, sent as a reply whose type is its whole
 * message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetGachaShopEvents")]
  public partial class RspGetGachaShopEvents : global::ProtoBuf.IExtensible
  {
    public RspGetGachaShopEvents() {}


    /// <summary>
    /// Keeps unknown fields so a rewrite does not lose them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
