/*
 * Response message with no data fields. protobuf-net uses the public parameterless constructor to
 * create an instance before reading into it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUnequipRune")]
  public partial class RspUnequipRune : global::ProtoBuf.IExtensible
  {
    public RspUnequipRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
