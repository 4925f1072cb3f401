/*
 * Protobuf contract that declares no fields, so a new instance serializes to an empty buffer,
 * while fields from a received payload are kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExpandUserMonsterStorage")]
  public partial class ReqExpandUserMonsterStorage : global::ProtoBuf.IExtensible
  {
    public ReqExpandUserMonsterStorage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
