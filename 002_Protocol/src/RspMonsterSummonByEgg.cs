/*
 * Reports an egg summon: a user item under tag 1, a multiple_summon flag under tag 2, and the
 * resulting monsters as a repeated list under tag 3, all optional.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspMonsterSummonByEgg")]
  public partial class RspMonsterSummonByEgg : global::ProtoBuf.IExtensible
  {
    public RspMonsterSummonByEgg() {}

    /// <summary>
    /// Null until tag 1 is read; a null item is omitted when writing.
    /// </summary>
    private MsgUserItem _user_item = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserItem user_item
    {
      get { return _user_item; }
      set { _user_item = value; }
    }
    /// <summary>
    /// False is the declared default and is never written; true goes out as key byte 10 followed by
    /// 01.
    /// </summary>
    private bool _multiple_summon;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"multiple_summon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool multiple_summon
    {
      get { return _multiple_summon; }
      set { _multiple_summon = value; }
    }
    /// <summary>
    /// Getter-only list filled by appending one element per tag 3 entry; its length is not tied to
    /// the flag by this code, so it may hold any number of monsters.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserMonster> _user_monsters = new global::System.Collections.Generic.List<MsgUserMonster>();
    [global::ProtoBuf.ProtoMember(3, Name=@"user_monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserMonster> user_monsters
    {
      get { return _user_monsters; }
    }

    /// <summary>
    /// Retains undeclared wire fields across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
