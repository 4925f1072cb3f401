/*
 * Empty request contract; nothing is serialized for it except unknown fields kept from an earlier
 * read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUnregClan")]
  public partial class ReqUnregClan : global::ProtoBuf.IExtensible
  {
    public ReqUnregClan() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
