/*
 * Has no data members, so its encoded form is empty unless the extension object holds fields
 * captured during deserialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpgradeRune")]
  public partial class ReqUpgradeRune : global::ProtoBuf.IExtensible
  {
    public ReqUpgradeRune() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
