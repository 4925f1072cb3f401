/*
 * A field-less protobuf-net message; the reply type carries its meaning and extra fields pass
 * through.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspLobbyReward")]
  public partial class RspLobbyReward : global::ProtoBuf.IExtensible
  {
    public RspLobbyReward() {}


    /// <summary>
    /// Holds that extra data for re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
