/*
 * Message named Ticket with no declared fields. Any fields it receives are kept as extension data
 * and written back unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Ticket")]
  public partial class Ticket : global::ProtoBuf.IExtensible
  {
    public Ticket() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
