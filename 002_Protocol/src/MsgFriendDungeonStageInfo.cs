/*
 * Wraps a single target monster uid as a protobuf message. The uid is written as fixed32 at tag 1
 * and left out when it is 0.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFriendDungeonStageInfo")]
  public partial class MsgFriendDungeonStageInfo : global::ProtoBuf.IExtensible
  {
    public MsgFriendDungeonStageInfo() {}


    /// <summary>
    /// Takes five bytes on the wire when nonzero: the tag byte 0x0D, then four little-endian data
    /// bytes.
    /// </summary>
    private uint _target_monster_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint target_monster_uid
    {
      get { return _target_monster_uid; }
      set { _target_monster_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
