/*
 * Declares an empty protobuf-net contract: nothing is serialized except unknown fields that the
 * extension object captured during a read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspRenameUserName")]
  public partial class RspRenameUserName : global::ProtoBuf.IExtensible
  {
    public RspRenameUserName() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
