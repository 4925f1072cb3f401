/*
 * Carries no data fields, so the type itself is the whole request; unknown fields survive a
 * read-and-write cycle through the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserClanBuffDatas")]
  public partial class ReqUserClanBuffDatas : global::ProtoBuf.IExtensible
  {
    public ReqUserClanBuffDatas() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
