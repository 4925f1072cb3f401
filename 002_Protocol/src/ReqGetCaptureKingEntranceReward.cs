/*
 * Protobuf contract without members. A newly built instance encodes as an empty payload, and on
 * read, unrecognised fields are held by the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetCaptureKingEntranceReward")]
  public partial class ReqGetCaptureKingEntranceReward : global::ProtoBuf.IExtensible
  {
    public ReqGetCaptureKingEntranceReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
