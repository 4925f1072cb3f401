/*
 * Protobuf reply with no declared fields and an empty encoding; any undeclared incoming fields are
 * held through IExtensible.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspBattleContinue")]
  public partial class RspBattleContinue : global::ProtoBuf.IExtensible
  {
    public RspBattleContinue() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
