/*
 * Declares an empty protobuf-net contract: nothing is serialized except unknown fields captured
 * while an instance was read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSellEquip")]
  public partial class RspSellEquip : global::ProtoBuf.IExtensible
  {
    public RspSellEquip() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
