/*
 * Protobuf contract with no declared fields, so an instance serializes to an empty payload; any
 * unknown fields read in are kept in extensionObject for writing back.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBattleContinue")]
  public partial class ReqBattleContinue : global::ProtoBuf.IExtensible
  {
    public ReqBattleContinue() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
