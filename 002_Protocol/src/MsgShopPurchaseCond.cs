/*
 * A protobuf-net message that carries a single purchase-rule selector, drawn from a nested enum
 * whose zero member NONE is the default.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopPurchaseCond")]
  public partial class MsgShopPurchaseCond : global::ProtoBuf.IExtensible
  {
    public MsgShopPurchaseCond() {}

    /// <summary>
    /// The ProtoEnum attributes fix the numbers on the wire; renaming a member leaves encoded
    /// streams readable, but renumbering one changes what they decode to.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RuleType")]
    public enum RuleType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_LIMIT_COUNT", Value=1)]
      PURCHASE_LIMIT_COUNT = 1
    }

    /// <summary>
    /// NONE is never written, so a message whose rule is NONE serializes to no field bytes apart
    /// from any extension data.
    /// </summary>
    private RuleType _rule = RuleType.NONE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RuleType.NONE)]
    public RuleType rule
    {
      get { return _rule; }
      set { _rule = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
