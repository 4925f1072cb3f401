/*
 * Protobuf-net contract declaring no members; its body is empty apart from preserved unknown tags.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCreateClan")]
  public partial class RspCreateClan : global::ProtoBuf.IExtensible
  {
    public RspCreateClan() {}


    /// <summary>
    /// Allocated lazily by GetExtensionObject when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
