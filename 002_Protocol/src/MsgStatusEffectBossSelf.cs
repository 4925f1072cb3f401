/*
 * A protobuf-net message carried inside MsgStatusEffect under its boss_self tag. It holds a
 * trigger condition from MsgStatusEffect's trigger enum and an int count.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStatusEffectBossSelf")]
  public partial class MsgStatusEffectBossSelf : global::ProtoBuf.IExtensible
  {
    public MsgStatusEffectBossSelf() {}

    /// <summary>
    /// cond_hit (1) is both the initializer and the skip value; because the enum has no zero
    /// member, this keeps an unset condition on a named value, and a stream lacking tag 1 reads
    /// back as cond_hit.
    /// </summary>
    private MsgStatusEffect.StatusEffectTriggerCond _cond = MsgStatusEffect.StatusEffectTriggerCond.cond_hit;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgStatusEffect.StatusEffectTriggerCond.cond_hit)]
    public MsgStatusEffect.StatusEffectTriggerCond cond
    {
      get { return _cond; }
      set { _cond = value; }
    }

    /// <summary>
    /// A varint int32: small positive counts take one byte, a negative count is encoded in ten
    /// bytes, and 0 is skipped.
    /// </summary>
    private int _cond_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cond_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cond_count
    {
      get { return _cond_count; }
      set { _cond_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
