/*
 * An empty protobuf-net contract: there are no tagged members, and serializing an instance
 * produces an empty payload apart from retained unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspEquipRune")]
  public partial class RspEquipRune : global::ProtoBuf.IExtensible
  {
    public RspEquipRune() {}


    /// <summary>
    /// Created lazily, and only when unknown fields must be stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
