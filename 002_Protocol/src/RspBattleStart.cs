/*
 * Battle-start reply whose only field is a repeated list of MsgAvailableLinkBonus entries at field
 * 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspBattleStart")]
  public partial class RspBattleStart : global::ProtoBuf.IExtensible
  {
    public RspBattleStart() {}


    /// <summary>
    /// The list has a getter only and is filled in place by protobuf-net, so it is never null, and
    /// an empty list sends nothing. Callers add to the list rather than assign a new one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgAvailableLinkBonus> _list_link_bonus = new global::System.Collections.Generic.List<MsgAvailableLinkBonus>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list_link_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgAvailableLinkBonus> list_link_bonus
    {
      get { return _list_link_bonus; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
