/*
 * Response message with no declared members. Reading it only consumes the stream, and anything
 * present is kept in extensionObject rather than dropped.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspTutorialProgress")]
  public partial class RspTutorialProgress : global::ProtoBuf.IExtensible
  {
    public RspTutorialProgress() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
