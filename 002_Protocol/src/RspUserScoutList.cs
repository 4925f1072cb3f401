/*
 * Declares no members beyond the extension slot. Its instances carry no data except unknown fields
 * kept from the stream they were read from.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserScoutList")]
  public partial class RspUserScoutList : global::ProtoBuf.IExtensible
  {
    public RspUserScoutList() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
