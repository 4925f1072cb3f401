/*
 * Empty response contract. Its extensionObject is created lazily by protobuf-net's Extensible
 * helper and holds any field numbers the class does not declare.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspWarmUpMonsterEvolution")]
  public partial class RspWarmUpMonsterEvolution : global::ProtoBuf.IExtensible
  {
    public RspWarmUpMonsterEvolution() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
