/*
 * Protobuf contract with an empty member list; an instance encodes to nothing unless its extension
 * object has captured unrecognised fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetArenaReward")]
  public partial class ReqGetArenaReward : global::ProtoBuf.IExtensible
  {
    public ReqGetArenaReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
