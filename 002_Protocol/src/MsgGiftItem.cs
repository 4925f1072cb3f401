/*
 * Holds a gift's content as four optional submessages: a user monster, a rune, a skill book and an
 * item. Each is null unless set or read, and only the non-null ones are written, so a reader must
 * check which are present. Nothing here limits how many may be set at once.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGiftItem")]
  public partial class MsgGiftItem : global::ProtoBuf.IExtensible
  {
    public MsgGiftItem() {}

    /// <summary>
    /// Uses tag 1. A null value is not written, and a read that lacks this tag leaves it null.
    /// </summary>
    private MsgUserMonster _v_user_monster = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"v_user_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUserMonster v_user_monster
    {
      get { return _v_user_monster; }
      set { _v_user_monster = value; }
    }

    /// <summary>
    /// Uses tag 2 and follows the same null rule as v_user_monster.
    /// </summary>
    private MsgUserRune _v_user_rune = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"v_user_rune", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUserRune v_user_rune
    {
      get { return _v_user_rune; }
      set { _v_user_rune = value; }
    }

    private MsgUserMonsterSkillBook _v_skill_book = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"v_skill_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUserMonsterSkillBook v_skill_book
    {
      get { return _v_skill_book; }
      set { _v_skill_book = value; }
    }

    /// <summary>
    /// Uses tag 4 and follows the same null rule as the other three submessages.
    /// </summary>
    private MsgUserItem _v_user_item = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"v_user_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUserItem v_user_item
    {
      get { return _v_user_item; }
      set { _v_user_item = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
