/*
 * Declares no fields, so a locally built instance serializes to zero bytes; unknown fields from
 * input are stored for re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserBingoData")]
  public partial class ReqUserBingoData : global::ProtoBuf.IExtensible
  {
    public ReqUserBingoData() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
