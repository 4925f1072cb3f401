/*
 * Declares no fields of its own. protobuf-net treats every incoming field as unknown and keeps it
 * in the extension object, so it survives re-serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSpecialGuardianDungeonData")]
  public partial class RspSpecialGuardianDungeonData : global::ProtoBuf.IExtensible
  {
    public RspSpecialGuardianDungeonData() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
