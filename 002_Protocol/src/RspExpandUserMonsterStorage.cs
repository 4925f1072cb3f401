/*
 * A field-less protobuf-net reply, so a receiver can act only on its type and ignores any content
 * it does not declare.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspExpandUserMonsterStorage")]
  public partial class RspExpandUserMonsterStorage : global::ProtoBuf.IExtensible
  {
    public RspExpandUserMonsterStorage() {}


    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this may return null; protobuf-net asks with true when it has
    /// unknown data to keep.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
