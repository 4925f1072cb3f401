/*
 * Protobuf contract with no declared members. Its state is limited to unknown fields that the
 * lazily created extension object captures on read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFinalMonsterEvolution")]
  public partial class ReqFinalMonsterEvolution : global::ProtoBuf.IExtensible
  {
    public ReqFinalMonsterEvolution() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
