/*
 * Protobuf-net contract with no declared fields; a fresh instance serialises to nothing.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspDeleteClanWallBoard")]
  public partial class RspDeleteClanWallBoard : global::ProtoBuf.IExtensible
  {
    public RspDeleteClanWallBoard() {}


    /// <summary>
    /// Holds unknown tags so re-serialising keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
