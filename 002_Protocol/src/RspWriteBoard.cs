/*
 * Response message without declared fields. Its only state is the extension storage behind
 * IExtensible, created on demand by GetExtensionObject.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspWriteBoard")]
  public partial class RspWriteBoard : global::ProtoBuf.IExtensible
  {
    public RspWriteBoard() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
