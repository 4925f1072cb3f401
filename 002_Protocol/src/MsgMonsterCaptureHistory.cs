/*
 * A message with no declared fields; any fields that arrive are kept in the extension store and
 * written back out when the message is written.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterCaptureHistory")]
  public partial class MsgMonsterCaptureHistory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when it reads a
    /// message.
    /// </summary>
    public MsgMonsterCaptureHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
