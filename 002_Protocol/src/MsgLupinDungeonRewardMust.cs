/*
 * Carries one count as a Protocol Buffers message through protobuf-net, and keeps any unknown
 * fields in an extension store so they survive being read and written again.
 */
namespace Protocol
{
  /// <summary>A reward that a Lupin dungeon's grade always gives, and how many of it.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLupinDungeonRewardMust")]
  public partial class MsgLupinDungeonRewardMust : global::ProtoBuf.IExtensible
  {
    public MsgLupinDungeonRewardMust() {}


    /// <summary>
    /// Written as a varint under field 1 with key 0x08, so 5 takes one byte and 300 takes two (0xAC
    /// 0x02); 0 equals the DefaultValue and is left out.
    /// </summary>
    private uint _count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
