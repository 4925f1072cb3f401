/*
 * Lists level-up rewards as repeated tag-1 sub-messages of type MsgStarterPackageReward. The list
 * has no setter and starts empty. Reading appends entries in wire order, so a package with no
 * rewards reads back as an empty list, never null.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLevelupPackage")]
  public partial class MsgLevelupPackage : global::ProtoBuf.IExtensible
  {
    public MsgLevelupPackage() {}

    private readonly global::System.Collections.Generic.List<MsgStarterPackageReward> _levelup_rewards = new global::System.Collections.Generic.List<MsgStarterPackageReward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"levelup_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgStarterPackageReward> levelup_rewards
    {
      get { return _levelup_rewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
