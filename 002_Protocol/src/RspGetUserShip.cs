/*
 * A field-less protobuf-net message whose serialized form holds no declared data, only unknown
 * fields if any.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetUserShip")]
  public partial class RspGetUserShip : global::ProtoBuf.IExtensible
  {
    public RspGetUserShip() {}


    /// <summary>
    /// Allocated on demand when unknown fields turn up.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
