/*
 * A field-less protobuf-net reply; its type alone tells the receiver what happened.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetLobbyRewards")]
  public partial class RspGetLobbyRewards : global::ProtoBuf.IExtensible
  {
    public RspGetLobbyRewards() {}


    /// <summary>
    /// Stores wire fields that this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
