/*
 * Protobuf contract that declares nothing, so a fresh instance encodes as an empty buffer; unknown
 * fields from a read go to the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetClanReward")]
  public partial class ReqGetClanReward : global::ProtoBuf.IExtensible
  {
    public ReqGetClanReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
