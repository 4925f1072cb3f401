/*
 * Protobuf-net message with no declared members; a new instance encodes as nothing, and
 * unrecognised input fields are kept for output.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserBoosterDatas")]
  public partial class ReqUserBoosterDatas : global::ProtoBuf.IExtensible
  {
    public ReqUserBoosterDatas() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
