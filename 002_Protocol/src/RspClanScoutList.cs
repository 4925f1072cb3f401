/*
 * Protobuf-net contract with no members of its own; its wire form holds only unknown tags.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspClanScoutList")]
  public partial class RspClanScoutList : global::ProtoBuf.IExtensible
  {
    public RspClanScoutList() {}


    /// <summary>
    /// Preserves those tags; created on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
