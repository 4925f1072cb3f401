/*
 * An empty protobuf-net contract; serializing an instance writes only unknown fields it may have
 * kept.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspMaxMonsterEvolution")]
  public partial class RspMaxMonsterEvolution : global::ProtoBuf.IExtensible
  {
    public RspMaxMonsterEvolution() {}


    /// <summary>
    /// Null unless deserialization encountered undeclared tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
