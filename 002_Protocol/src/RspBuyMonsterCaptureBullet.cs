/*
 * Protobuf-net contract with no declared fields, so its body carries only whatever unknown tags a
 * sender includes.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspBuyMonsterCaptureBullet")]
  public partial class RspBuyMonsterCaptureBullet : global::ProtoBuf.IExtensible
  {
    public RspBuyMonsterCaptureBullet() {}


    /// <summary>
    /// Stays null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
