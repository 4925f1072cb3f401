/*
 * Pairs a package uid with a PackageRewardType. MsgQuest reuses the nested enum for its own
 * package_reward_type field. The uid is fixed 32-bit and the type is a varint.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPackageUidAndType")]
  public partial class MsgPackageUidAndType : global::ProtoBuf.IExtensible
  {
    public MsgPackageUidAndType() {}


    [global::ProtoBuf.ProtoContract(Name=@"PackageRewardType")]
    public enum PackageRewardType
    {
      /// <summary>
      /// Wire values are 1 and 2; renumbering them would change what existing peers decode.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PACKAGE_REWARD_TYPE_NORMAL", Value=1)]
      PACKAGE_REWARD_TYPE_NORMAL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"PACKAGE_REWARD_TYPE_SPECIAL", Value=2)]
      PACKAGE_REWARD_TYPE_SPECIAL = 2
    }

    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// NORMAL is both the starting value and the skipped default, so a NORMAL type is never written
    /// and a message without tag 2 reads back as NORMAL.
    /// </summary>
    private MsgPackageUidAndType.PackageRewardType _type = MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_NORMAL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgPackageUidAndType.PackageRewardType.PACKAGE_REWARD_TYPE_NORMAL)]
    public MsgPackageUidAndType.PackageRewardType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
