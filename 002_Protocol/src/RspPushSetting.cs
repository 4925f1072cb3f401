/*
 * Declares a protobuf-net message with no fields of its own. An instance writes no bytes unless it
 * holds unknown fields kept from an earlier read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspPushSetting")]
  public partial class RspPushSetting : global::ProtoBuf.IExtensible
  {
    public RspPushSetting() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
