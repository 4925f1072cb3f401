/*
 * Protobuf-net contract that declares no members; anything it carries arrives as unknown tags in
 * the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspClanApplyList")]
  public partial class RspClanApplyList : global::ProtoBuf.IExtensible
  {
    public RspClanApplyList() {}


    /// <summary>
    /// Null until first requested with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
