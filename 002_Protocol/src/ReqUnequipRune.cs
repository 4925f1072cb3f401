/*
 * Field-less protobuf-net message; its type is the only content, and unknown fields read from the
 * wire survive re-serialization through the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUnequipRune")]
  public partial class ReqUnequipRune : global::ProtoBuf.IExtensible
  {
    public ReqUnequipRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
