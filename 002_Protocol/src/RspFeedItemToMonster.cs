/*
 * A field-less protobuf-net message; an instance round-trips as an empty payload plus any unknown
 * fields it kept.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspFeedItemToMonster")]
  public partial class RspFeedItemToMonster : global::ProtoBuf.IExtensible
  {
    public RspFeedItemToMonster() {}


    /// <summary>
    /// Lazily created store for fields this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
