/*
 * Declares no data. Its only state is the extension object, created when first needed, which holds
 * any fields this contract does not name.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserMonsterStore")]
  public partial class RspUserMonsterStore : global::ProtoBuf.IExtensible
  {
    public RspUserMonsterStore() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
