/*
 * Field-less protobuf-net contract; any content arrives only as unknown tags.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspDestroyClan")]
  public partial class RspDestroyClan : global::ProtoBuf.IExtensible
  {
    public RspDestroyClan() {}


    /// <summary>
    /// Created on demand when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
