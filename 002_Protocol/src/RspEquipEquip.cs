/*
 * An empty protobuf-net message with no declared fields, so an instance writes no field bytes of
 * its own and only its type carries meaning.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspEquipEquip")]
  public partial class RspEquipEquip : global::ProtoBuf.IExtensible
  {
    public RspEquipEquip() {}


    /// <summary>
    /// Keeps any wire fields this type does not declare, so they survive a read followed by a
    /// rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
