/*
 * Field-less protobuf-net request that serializes to nothing; fields it does not recognise are
 * kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqResponseUserScout")]
  public partial class ReqResponseUserScout : global::ProtoBuf.IExtensible
  {
    public ReqResponseUserScout() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
