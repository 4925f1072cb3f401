/*
 * Protobuf contract with an empty field list. Its only content is unknown fields kept by the
 * extension object; otherwise it encodes as zero bytes.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEquipRune")]
  public partial class ReqEquipRune : global::ProtoBuf.IExtensible
  {
    public ReqEquipRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
