/*
 * Wraps a single MsgReward as an embedded, length-prefixed protobuf-net message under tag 1, which
 * stays null when the sender omits it.
 */
namespace Protocol
{
  /// <summary>What setting a monster free gave back.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSetFreeMonsterInfo")]
  public partial class MsgSetFreeMonsterInfo : global::ProtoBuf.IExtensible
  {
    public MsgSetFreeMonsterInfo() {}

    private MsgReward _reward_uid_and_amount = null;
    /// <summary>
    /// Null is both the starting value and the default, so a null reward is skipped on encode and a
    /// missing tag decodes as null; readers need a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_uid_and_amount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgReward reward_uid_and_amount
    {
      get { return _reward_uid_and_amount; }
      set { _reward_uid_and_amount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
