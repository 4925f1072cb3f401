/*
 * Field-less protobuf-net response. Incoming fields land in extensionObject, which starts null and
 * is created the first time one must be stored.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspWriteClanWallBoard")]
  public partial class RspWriteClanWallBoard : global::ProtoBuf.IExtensible
  {
    public RspWriteClanWallBoard() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
