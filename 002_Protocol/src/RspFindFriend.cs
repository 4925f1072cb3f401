/*
 * Returns at most one friend record as an optional nested message under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspFindFriend")]
  public partial class RspFindFriend : global::ProtoBuf.IExtensible
  {
    public RspFindFriend() {}

    /// <summary>
    /// Null when tag 1 is absent, so a missing friend and an unset one look the same; callers must
    /// null-check before reading it.
    /// </summary>
    private MsgFriend _friend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgFriend friend
    {
      get { return _friend; }
      set { _friend = value; }
    }

    /// <summary>
    /// Keeps fields outside this contract across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
