/*
 * Field-less protobuf-net message; a locally built instance encodes as empty, and undeclared
 * fields it reads are retained for re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqWarmUpMonsterEvolution")]
  public partial class ReqWarmUpMonsterEvolution : global::ProtoBuf.IExtensible
  {
    public ReqWarmUpMonsterEvolution() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
