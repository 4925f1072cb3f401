/*
 * A field-less protobuf-net message, so an instance round-trips as an empty body plus whatever
 * unknown fields it captured.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetClanSeasonHistory")]
  public partial class RspGetClanSeasonHistory : global::ProtoBuf.IExtensible
  {
    public RspGetClanSeasonHistory() {}


    /// <summary>
    /// With createIfMissing false the accessor may hand back null here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
