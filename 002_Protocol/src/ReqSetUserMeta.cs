/*
 * Unlike the set-or-update request, this contract declares no fields; a new instance encodes as an
 * empty message and unknown fields are kept.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetUserMeta")]
  public partial class ReqSetUserMeta : global::ProtoBuf.IExtensible
  {
    public ReqSetUserMeta() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
