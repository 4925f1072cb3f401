/*
 * Empty protobuf-net contract: no members are declared, so serialising a fresh instance yields no
 * bytes.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspChangeArenaMessage")]
  public partial class RspChangeArenaMessage : global::ProtoBuf.IExtensible
  {
    public RspChangeArenaMessage() {}


    /// <summary>
    /// Holds any unrecognised tags read from the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
