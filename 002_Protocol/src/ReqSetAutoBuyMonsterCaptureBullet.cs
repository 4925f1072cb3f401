/*
 * Declares a protobuf-net request with no fields, so a new instance encodes as an empty message;
 * unknown fields read from the wire are kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetAutoBuyMonsterCaptureBullet")]
  public partial class ReqSetAutoBuyMonsterCaptureBullet : global::ProtoBuf.IExtensible
  {
    public ReqSetAutoBuyMonsterCaptureBullet() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
