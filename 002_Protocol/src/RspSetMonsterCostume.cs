/*
 * Response message carrying a list of MsgUserMonster entries as field 1. protobuf-net reads and
 * writes it, and any fields the class does not declare are kept so they survive being sent on
 * again.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSetMonsterCostume")]
  public partial class RspSetMonsterCostume : global::ProtoBuf.IExtensible
  {
    public RspSetMonsterCostume() {}

    /// <summary>
    /// The list is readonly and created up front, so it is never null. protobuf-net fills it in
    /// place on read, and an empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserMonster> _user_monsters = new global::System.Collections.Generic.List<MsgUserMonster>();
    [global::ProtoBuf.ProtoMember(1, Name=@"user_monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserMonster> user_monsters
    {
      get { return _user_monsters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
