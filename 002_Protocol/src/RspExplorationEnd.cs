/*
 * Carries the result of ending an exploration: an updated exploration record under tag 1, a
 * repeated reward list under tag 2 and a flag under tag 3, all optional on the wire.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspExplorationEnd")]
  public partial class RspExplorationEnd : global::ProtoBuf.IExtensible
  {
    public RspExplorationEnd() {}

    /// <summary>
    /// Stays null when tag 1 is absent, and a null value is skipped on write, so readers must check
    /// it before use.
    /// </summary>
    private MsgUserExploration _exploration = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exploration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserExploration exploration
    {
      get { return _exploration; }
      set { _exploration = value; }
    }
    /// <summary>
    /// Readonly and getter-only, so deserialization appends each tag 2 entry to this existing list;
    /// it is never null, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgBattleRewardInfo> _rewards = new global::System.Collections.Generic.List<MsgBattleRewardInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgBattleRewardInfo> rewards
    {
      get { return _rewards; }
    }
    /// <summary>
    /// False equals the declared default and is not written, so a missing tag 3 and an explicit
    /// false read back the same.
    /// </summary>
    private bool _over_good;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"over_good", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool over_good
    {
      get { return _over_good; }
      set { _over_good = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
