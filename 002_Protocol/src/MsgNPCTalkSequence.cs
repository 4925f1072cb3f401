/*
 * Groups NPC talk lines under a uid. The uid goes out as a fixed four-byte value, and each
 * MsgNPCTalk in talks is written as its own length-prefixed sub-message under tag 2, in list
 * order.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNPCTalkSequence")]
  public partial class MsgNPCTalkSequence : global::ProtoBuf.IExtensible
  {
    public MsgNPCTalkSequence() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// The list is read-only and created up front, so deserializing appends to it instead of
    /// replacing it. Merging into a used instance adds to the talks already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgNPCTalk> _talks = new global::System.Collections.Generic.List<MsgNPCTalk>();
    [global::ProtoBuf.ProtoMember(2, Name=@"talks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgNPCTalk> talks
    {
      get { return _talks; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
