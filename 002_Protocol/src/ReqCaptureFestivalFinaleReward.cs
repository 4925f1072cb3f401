/*
 * Protobuf contract declaring no members, so an instance serializes to zero bytes; fields it does
 * not recognise are held in extensionObject and written back on the next serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCaptureFestivalFinaleReward")]
  public partial class ReqCaptureFestivalFinaleReward : global::ProtoBuf.IExtensible
  {
    public ReqCaptureFestivalFinaleReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
