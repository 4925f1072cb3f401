/*
 * Field-less protobuf-net message. The explicit IExtensible implementation keeps extension access
 * off the public surface, so it is reachable only through the interface.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUnequipEquip")]
  public partial class RspUnequipEquip : global::ProtoBuf.IExtensible
  {
    public RspUnequipEquip() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
