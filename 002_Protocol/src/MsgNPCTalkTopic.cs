/*
 * Declares no data fields, only the Scene enum, so an instance serializes to just the unknown
 * fields it kept while being read.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNPCTalkTopic")]
  public partial class MsgNPCTalkTopic : global::ProtoBuf.IExtensible
  {
    public MsgNPCTalkTopic() {}

    [global::ProtoBuf.ProtoContract(Name=@"Scene")]
    public enum Scene
    {
      /// <summary>
      /// SYNERGY is the only Scene value and is sent as 1.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SYNERGY", Value=1)]
      SYNERGY = 1
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
