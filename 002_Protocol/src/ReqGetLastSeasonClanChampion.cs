/*
 * Protobuf contract declaring no members. A new instance writes no bytes, while fields in an
 * incoming payload are kept by the lazily allocated extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetLastSeasonClanChampion")]
  public partial class ReqGetLastSeasonClanChampion : global::ProtoBuf.IExtensible
  {
    public ReqGetLastSeasonClanChampion() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
