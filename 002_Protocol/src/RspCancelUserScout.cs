/*
 * Field-less protobuf-net contract; a serialised instance is empty unless the extension object
 * holds unknown tags.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCancelUserScout")]
  public partial class RspCancelUserScout : global::ProtoBuf.IExtensible
  {
    public RspCancelUserScout() {}


    /// <summary>
    /// Allocated only on demand by GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
