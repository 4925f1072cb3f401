/*
 * Response message that declares no fields, so it carries no data of its own. Unrecognised
 * incoming fields are held in extensionObject and written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSetUserMeta")]
  public partial class RspSetUserMeta : global::ProtoBuf.IExtensible
  {
    public RspSetUserMeta() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
