/*
 * Declares a protobuf-net message holding a repeated list of MsgFriend records under tag 1, plus
 * an extension object for unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspRecommendedFriends")]
  public partial class RspRecommendedFriends : global::ProtoBuf.IExtensible
  {
    public RspRecommendedFriends() {}

    /// <summary>
    /// Allocated up front and read-only, so callers add entries instead of assigning a list.
    /// Decoding appends each friend in stream order, and zero friends write nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgFriend> _recommended_friends = new global::System.Collections.Generic.List<MsgFriend>();
    [global::ProtoBuf.ProtoMember(1, Name=@"recommended_friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgFriend> recommended_friends
    {
      get { return _recommended_friends; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
