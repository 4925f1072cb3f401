/*
 * Protobuf-net request carrying no fields, so it encodes as an empty body; unrecognised fields are
 * stored in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRecommendedFriends")]
  public partial class ReqRecommendedFriends : global::ProtoBuf.IExtensible
  {
    public ReqRecommendedFriends() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
