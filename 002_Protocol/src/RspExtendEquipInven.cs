/*
 * A protobuf-net message with no members of its own, serving as a bare acknowledgement whose type
 * alone is the signal.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspExtendEquipInven")]
  public partial class RspExtendEquipInven : global::ProtoBuf.IExtensible
  {
    public RspExtendEquipInven() {}


    /// <summary>
    /// Filled only when incoming data holds tags this class does not know.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
