/*
 * Declares no tagged members, so protobuf-net writes nothing for it but whatever unknown fields
 * were captured on read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspFinalMonsterEvolution")]
  public partial class RspFinalMonsterEvolution : global::ProtoBuf.IExtensible
  {
    public RspFinalMonsterEvolution() {}


    /// <summary>
    /// Remains null unless deserialization sees tags outside this empty contract.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
