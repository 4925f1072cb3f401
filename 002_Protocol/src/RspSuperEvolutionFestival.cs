/*
 * Empty response contract for protobuf-net. GetExtensionObject with createIfMissing false returns
 * null until some unknown field has been stored.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSuperEvolutionFestival")]
  public partial class RspSuperEvolutionFestival : global::ProtoBuf.IExtensible
  {
    public RspSuperEvolutionFestival() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
