/*
 * Lists friends under tag 1 and friend requests under tag 2, each a repeated nested friend
 * message; both lists start empty and are never null.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetFriends")]
  public partial class RspGetFriends : global::ProtoBuf.IExtensible
  {
    public RspGetFriends() {}

    /// <summary>
    /// Readonly list that deserialization appends to entry by entry, so the list keeps the wire
    /// order and reusing an instance for a second read accumulates entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgFriend> _friends = new global::System.Collections.Generic.List<MsgFriend>();
    [global::ProtoBuf.ProtoMember(1, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgFriend> friends
    {
      get { return _friends; }
    }
    /// <summary>
    /// Empty when no tag 2 entries arrive, so callers can iterate it without a null check; an empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgFriend> _friend_requests = new global::System.Collections.Generic.List<MsgFriend>();
    [global::ProtoBuf.ProtoMember(2, Name=@"friend_requests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgFriend> friend_requests
    {
      get { return _friend_requests; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
