/*
 * Protobuf-net request with no declared fields, so its body is empty on the wire; the extension
 * object holds any unknown fields read in.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMaxMonsterEvolution")]
  public partial class ReqMaxMonsterEvolution : global::ProtoBuf.IExtensible
  {
    public ReqMaxMonsterEvolution() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
