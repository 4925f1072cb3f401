/*
 * Response message holding an optional MsgUserBingoEventData as field 1. protobuf-net reads it as
 * a nested length-prefixed message and keeps foreign fields as extension data.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserBingoEventReward")]
  public partial class RspUserBingoEventReward : global::ProtoBuf.IExtensible
  {
    public RspUserBingoEventReward() {}

    /// <summary>
    /// Starts null and is filled only if field 1 arrives. The setter stores the reference as given,
    /// so the response and the caller share the same object.
    /// </summary>
    private MsgUserBingoEventData _user_bingo_event_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_bingo_event_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserBingoEventData user_bingo_event_data
    {
      get { return _user_bingo_event_data; }
      set { _user_bingo_event_data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
