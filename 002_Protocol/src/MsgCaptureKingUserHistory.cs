/*
 * Declares no fields of its own, so protobuf-net keeps every field it reads in the extension
 * object and writes those fields back out unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCaptureKingUserHistory")]
  public partial class MsgCaptureKingUserHistory : global::ProtoBuf.IExtensible
  {
    public MsgCaptureKingUserHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
