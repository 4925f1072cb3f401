/*
 * Protobuf-net request without declared members, so it writes an empty message; the extension
 * object stores any unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSelectStageSceneFooter")]
  public partial class ReqSelectStageSceneFooter : global::ProtoBuf.IExtensible
  {
    public ReqSelectStageSceneFooter() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
