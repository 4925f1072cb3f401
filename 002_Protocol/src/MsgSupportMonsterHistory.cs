/*
 * An empty protobuf-net message with no declared fields; anything received for it is held in the
 * extension object and written back out unchanged.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSupportMonsterHistory")]
  public partial class MsgSupportMonsterHistory : global::ProtoBuf.IExtensible
  {
    public MsgSupportMonsterHistory() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
