/*
 * Protobuf contract without declared fields. Reading stores any fields found in the extension
 * object, and writing reproduces only those.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetBingoEventData")]
  public partial class ReqGetBingoEventData : global::ProtoBuf.IExtensible
  {
    public ReqGetBingoEventData() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
