/*
 * Describes a shop bundle as a protobuf-net message: how it resets, chosen from the nested enum,
 * and a list of special rewards. MONTHLY is both the starting value and the default, so it is
 * never written and is what a message without tag 1 decodes to.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemBundle")]
  public partial class MsgShopItemBundle : global::ProtoBuf.IExtensible
  {
    public MsgShopItemBundle() {}

    /// <summary>
    /// Only the wire values 1 and 2 are declared. The field never starts at 0 because it is
    /// initialized to MONTHLY.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResetMethod")]
    public enum ResetMethod
    {
      [global::ProtoBuf.ProtoEnum(Name=@"MONTHLY", Value=1)]
      MONTHLY = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"SINGLE_UID", Value=2)]
      SINGLE_UID = 2
    }

    private ResetMethod _reset_method = ResetMethod.MONTHLY;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reset_method", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ResetMethod.MONTHLY)]
    public ResetMethod reset_method
    {
      get { return _reset_method; }
      set { _reset_method = value; }
    }
    private readonly global::System.Collections.Generic.List<MsgShopItemBundleSpecialReward> _special_rewards = new global::System.Collections.Generic.List<MsgShopItemBundleSpecialReward>();
    /// <summary>
    /// Special rewards go out as separate length-prefixed records under tag 2 in list order, and an
    /// empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"special_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgShopItemBundleSpecialReward> special_rewards
    {
      get { return _special_rewards; }
    }


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
