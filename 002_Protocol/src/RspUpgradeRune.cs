/*
 * Field-less response. Since no member carries ProtoMember, every field number it receives is
 * foreign to it and goes into the extension object intact.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUpgradeRune")]
  public partial class RspUpgradeRune : global::ProtoBuf.IExtensible
  {
    public RspUpgradeRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
