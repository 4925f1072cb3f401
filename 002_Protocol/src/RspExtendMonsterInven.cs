/*
 * An empty protobuf-net reply; its serialized form contains no declared fields, so receivers rely
 * on its type alone.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspExtendMonsterInven")]
  public partial class RspExtendMonsterInven : global::ProtoBuf.IExtensible
  {
    public RspExtendMonsterInven() {}


    /// <summary>
    /// Stays null until protobuf-net meets an unknown tag while reading.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
