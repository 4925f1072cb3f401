/*
 * Declares a field-less protobuf-net message. The only state an instance can carry is the
 * unknown-field store reached through IExtensible.GetExtensionObject.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspReceivePackageReward")]
  public partial class RspReceivePackageReward : global::ProtoBuf.IExtensible
  {
    public RspReceivePackageReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
