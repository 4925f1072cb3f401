/*
 * An empty protobuf-net reply with no declared fields, so its arrival is the only information it
 * gives.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspFriendLike")]
  public partial class RspFriendLike : global::ProtoBuf.IExtensible
  {
    public RspFriendLike() {}


    /// <summary>
    /// Captures any undeclared fields so they are written back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
