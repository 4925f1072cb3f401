/*
 * An empty protobuf message with no declared fields. With no extension data it serialises to zero
 * bytes, and any unknown fields it receives are kept in its extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg30daysPackage")]
  public partial class Msg30daysPackage : global::ProtoBuf.IExtensible
  {
    public Msg30daysPackage() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
