/*
 * An empty protobuf-net reply; meaning comes from its type, and any extra fields on the wire are
 * kept, not read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspFindClan")]
  public partial class RspFindClan : global::ProtoBuf.IExtensible
  {
    public RspFindClan() {}


    /// <summary>
    /// Holds those extra wire fields for a later rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
