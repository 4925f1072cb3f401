/*
 * Response contract with no declared fields. protobuf-net builds it with the parameterless
 * constructor and stores anything it reads as extension data.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserMonsterReachMaxLevel")]
  public partial class RspUserMonsterReachMaxLevel : global::ProtoBuf.IExtensible
  {
    public RspUserMonsterReachMaxLevel() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
