/*
 * Protobuf reply without declared fields, so it serializes empty; extensionObject stores any
 * unknown fields that arrive with it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspArenaCandidates")]
  public partial class RspArenaCandidates : global::ProtoBuf.IExtensible
  {
    public RspArenaCandidates() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
