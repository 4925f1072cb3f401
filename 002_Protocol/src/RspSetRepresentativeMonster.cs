/*
 * Response message with no fields. Its only state is the extension object, which protobuf-net
 * creates lazily to hold any fields it does not recognise.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSetRepresentativeMonster")]
  public partial class RspSetRepresentativeMonster : global::ProtoBuf.IExtensible
  {
    public RspSetRepresentativeMonster() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
