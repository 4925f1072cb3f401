/*
 * Empty request contract with only the extension hook; its payload is empty apart from unknown
 * fields captured on a previous read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserBingoReward")]
  public partial class ReqUserBingoReward : global::ProtoBuf.IExtensible
  {
    public ReqUserBingoReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
