/*
 * Empty response message for protobuf-net. Because it names no field numbers, a field added to it
 * must use a number that senders do not already use for something else.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserSanctioned")]
  public partial class RspUserSanctioned : global::ProtoBuf.IExtensible
  {
    public RspUserSanctioned() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
