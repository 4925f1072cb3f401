/*
 * A declared-empty protobuf-net message, used as a reply whose arrival is the whole content.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspExtendRuneInven")]
  public partial class RspExtendRuneInven : global::ProtoBuf.IExtensible
  {
    public RspExtendRuneInven() {}


    /// <summary>
    /// Preserves unknown fields; with createIfMissing false the accessor can return null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
