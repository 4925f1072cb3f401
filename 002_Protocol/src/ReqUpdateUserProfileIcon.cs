/*
 * Protobuf-net request with an empty field list; a fresh instance produces an empty payload, and
 * unknown incoming fields are retained rather than dropped.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpdateUserProfileIcon")]
  public partial class ReqUpdateUserProfileIcon : global::ProtoBuf.IExtensible
  {
    public ReqUpdateUserProfileIcon() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
