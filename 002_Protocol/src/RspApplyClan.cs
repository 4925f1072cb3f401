/*
 * Empty protobuf reply: nothing is written for it, and undeclared fields that arrive are retained
 * in extensionObject through IExtensible.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspApplyClan")]
  public partial class RspApplyClan : global::ProtoBuf.IExtensible
  {
    public RspApplyClan() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
