/*
 * Field-less protobuf-net request that serializes empty; unrecognised incoming fields are retained
 * in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqServerEventList")]
  public partial class ReqServerEventList : global::ProtoBuf.IExtensible
  {
    public ReqServerEventList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
