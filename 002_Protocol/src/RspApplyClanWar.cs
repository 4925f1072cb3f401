/*
 * Protobuf reply with no fields of its own; it writes no bytes, and extensionObject holds any
 * fields it does not declare.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspApplyClanWar")]
  public partial class RspApplyClanWar : global::ProtoBuf.IExtensible
  {
    public RspApplyClanWar() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
