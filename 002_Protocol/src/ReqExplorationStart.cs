/*
 * Protobuf contract that combines an unsigned uid, a nested slot message, an unsigned lucky_item
 * and an unsigned time at tags 1 to 4. Every member is optional and is left off the wire when it
 * is at its default. Unknown fields go to the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExplorationStart")]
  public partial class ReqExplorationStart : global::ProtoBuf.IExtensible
  {
    public ReqExplorationStart() {}

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private MsgExplorationMonsterSlotData _slot = null;
    /// <summary>
    /// Serialized as a length-delimited nested message. When null it is not written, and on read it
    /// stays null unless tag 2 is present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgExplorationMonsterSlotData slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    private uint _lucky_item;
    /// <summary>
    /// Set to 0 it is omitted like the other numeric members, so 0 and absent read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lucky_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lucky_item
    {
      get { return _lucky_item; }
      set { _lucky_item = value; }
    }
    private uint _time;
    /// <summary>
    /// Encoded as an unsigned varint; a value of 0 matches the default and is skipped on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
