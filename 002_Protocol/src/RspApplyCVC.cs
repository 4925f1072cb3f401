/*
 * Protobuf reply with no declared fields, so it encodes as an empty body; any unknown fields
 * received are stored through IExtensible.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspApplyCVC")]
  public partial class RspApplyCVC : global::ProtoBuf.IExtensible
  {
    public RspApplyCVC() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
