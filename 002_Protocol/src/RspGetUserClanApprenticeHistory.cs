/*
 * Declares no tagged members, so this protobuf-net message conveys nothing beyond its type and any
 * retained unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetUserClanApprenticeHistory")]
  public partial class RspGetUserClanApprenticeHistory : global::ProtoBuf.IExtensible
  {
    public RspGetUserClanApprenticeHistory() {}


    /// <summary>
    /// Those retained fields are stored here and written back on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
