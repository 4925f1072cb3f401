/*
 * A field-less protobuf-net message; serializing it emits nothing but retained unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetArenaReward")]
  public partial class RspGetArenaReward : global::ProtoBuf.IExtensible
  {
    public RspGetArenaReward() {}


    /// <summary>
    /// Created only when there is unknown data to hold, otherwise null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
