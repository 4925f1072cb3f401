/*
 * An empty protobuf-net reply; it carries no detail fields, so the receiver can act only on its
 * type.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspInternalServerError")]
  public partial class RspInternalServerError : global::ProtoBuf.IExtensible
  {
    public RspInternalServerError() {}


    /// <summary>
    /// Any undeclared fields in the payload are kept here rather than read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
