/*
 * A protobuf-net reward message with the same three tags and encodings as
 * MsgShopItemMetaPromisePackageReward, so the two share a wire layout. The difference lies in the
 * defaults: here the type field starts at RDT_None and the other two fields start at explicit
 * defaults.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemOptionalReward")]
  public partial class MsgShopItemOptionalReward : global::ProtoBuf.IExtensible
  {
    public MsgShopItemOptionalReward() {}

    /// <summary>
    /// RDT_None is both the initial value and the skip value, so it is never written, and a stream
    /// lacking tag 1 reads back as RDT_None.
    /// </summary>
    private RewardDataType _data_type = RewardDataType.RDT_None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RewardDataType.RDT_None)]
    public RewardDataType data_type
    {
      get { return _data_type; }
      set { _data_type = value; }
    }
    private int _value_data = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value_data
    {
      get { return _value_data; }
      set { _value_data = value; }
    }
    /// <summary>
    /// This is a nested message under tag 3, written length-delimited; it stays null when the
    /// stream omits it.
    /// </summary>
    private MsgUidAndAmount _uid_data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUidAndAmount uid_data
    {
      get { return _uid_data; }
      set { _uid_data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
