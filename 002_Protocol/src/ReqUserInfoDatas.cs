/*
 * Field-less protobuf-net request; serializing a fresh instance yields an empty message, and
 * undeclared fields received are held in the extension store.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserInfoDatas")]
  public partial class ReqUserInfoDatas : global::ProtoBuf.IExtensible
  {
    public ReqUserInfoDatas() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
