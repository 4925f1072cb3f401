/*
 * Protobuf-net request declaring no fields, so it serializes to an empty body; the extension
 * object keeps any fields it does not recognise.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPushSetting")]
  public partial class ReqPushSetting : global::ProtoBuf.IExtensible
  {
    public ReqPushSetting() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
