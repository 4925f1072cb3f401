/*
 * Protobuf-net contract with no fields of its own, so only unknown tags travel in it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspDailyBonusList")]
  public partial class RspDailyBonusList : global::ProtoBuf.IExtensible
  {
    public RspDailyBonusList() {}


    /// <summary>
    /// Null until GetExtensionObject creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
