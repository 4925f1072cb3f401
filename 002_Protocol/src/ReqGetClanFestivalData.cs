/*
 * Protobuf contract whose field list is empty, so it encodes to zero bytes unless unknown fields
 * were captured into the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetClanFestivalData")]
  public partial class ReqGetClanFestivalData : global::ProtoBuf.IExtensible
  {
    public ReqGetClanFestivalData() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
