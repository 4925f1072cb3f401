/*
 * Response message with no declared members. Reading it yields an instance whose only possible
 * content is extension data for unrecognised field numbers.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserBingoReward")]
  public partial class RspUserBingoReward : global::ProtoBuf.IExtensible
  {
    public RspUserBingoReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
