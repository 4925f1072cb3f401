/*
 * Requests a bingo event reward selected by index, sent as a single optional unsigned varint.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUserBingoEventReward")]
  public partial class ReqUserBingoEventReward : global::ProtoBuf.IExtensible
  {
    public ReqUserBingoEventReward() {}

    /// <summary>
    /// Index 0 equals the default and is not written, so the receiver cannot tell index 0 from an
    /// absent field; both decode to 0.
    /// </summary>
    private uint _reward_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_index
    {
      get { return _reward_index; }
      set { _reward_index = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
