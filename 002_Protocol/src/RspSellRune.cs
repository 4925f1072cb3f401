/*
 * Declares a protobuf-net message without members. Decoded fields are kept in the extension object
 * and written back unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSellRune")]
  public partial class RspSellRune : global::ProtoBuf.IExtensible
  {
    public RspSellRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
