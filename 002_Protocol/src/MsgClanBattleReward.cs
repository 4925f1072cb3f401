/*
 * Binds a grade number, sent as four fixed bytes, to the MsgReward given for it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanBattleReward")]
  public partial class MsgClanBattleReward : global::ProtoBuf.IExtensible
  {
    public MsgClanBattleReward() {}


    /// <summary>
    /// A grade of 0 is omitted on write.
    /// </summary>
    private uint _grade;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    /// <summary>
    /// Has no initializer, but as a reference field it still starts null, matching the
    /// DefaultValue, so an absent tag 2 leaves reward null.
    /// </summary>
    private MsgReward _reward;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
