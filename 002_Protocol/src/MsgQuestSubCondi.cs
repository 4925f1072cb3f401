/*
 * Declares no fields of its own, so every tag read from a stream lands in the extension object and
 * is written back unchanged on serialize.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuestSubCondi")]
  public partial class MsgQuestSubCondi : global::ProtoBuf.IExtensible
  {
    public MsgQuestSubCondi() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
