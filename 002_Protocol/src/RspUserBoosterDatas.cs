/*
 * Empty protobuf-net response contract. Unknown fields go to extensionObject, which stays null
 * until something needs storing there.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserBoosterDatas")]
  public partial class RspUserBoosterDatas : global::ProtoBuf.IExtensible
  {
    public RspUserBoosterDatas() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
