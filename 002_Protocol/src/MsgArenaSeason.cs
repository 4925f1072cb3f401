/*
 * An empty protobuf message with no declared fields; any fields that arrive are held only in the
 * extension object below.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgArenaSeason")]
  public partial class MsgArenaSeason : global::ProtoBuf.IExtensible
  {
    public MsgArenaSeason() {}


    /// <summary>
    /// Allocated lazily, only when GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
