/*
 * Protobuf message holding one repeated field of MsgStarterPackageReward entries.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAdventurePackage")]
  public partial class MsgAdventurePackage : global::ProtoBuf.IExtensible
  {
    public MsgAdventurePackage() {}

    /// <summary>
    /// The list is created once and never replaced. With no setter, callers add to it and
    /// protobuf-net appends decoded entries to it. An empty list writes nothing, and reading into a
    /// used instance adds to the entries already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgStarterPackageReward> _adventure_rewards = new global::System.Collections.Generic.List<MsgStarterPackageReward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"adventure_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgStarterPackageReward> adventure_rewards
    {
      get { return _adventure_rewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
