/*
 * Declares no fields. protobuf-net keeps any incoming fields in the lazily created extension
 * object, so a copy that is sent on still carries them.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserClanBuffDatas")]
  public partial class RspUserClanBuffDatas : global::ProtoBuf.IExtensible
  {
    public RspUserClanBuffDatas() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
