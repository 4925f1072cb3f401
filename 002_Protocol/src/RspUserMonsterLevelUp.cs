/*
 * Field-less response message. Unknown incoming fields are captured in extensionObject through the
 * explicit IExtensible implementation and written back on serialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserMonsterLevelUp")]
  public partial class RspUserMonsterLevelUp : global::ProtoBuf.IExtensible
  {
    public RspUserMonsterLevelUp() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
