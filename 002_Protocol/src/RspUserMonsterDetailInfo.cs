/*
 * Response message returning one optional MsgUserMonster in field 1, null when the field is
 * absent, plus extension storage for unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUserMonsterDetailInfo")]
  public partial class RspUserMonsterDetailInfo : global::ProtoBuf.IExtensible
  {
    public RspUserMonsterDetailInfo() {}

    /// <summary>
    /// Assigning null omits the field on write. A reader cannot tell a null monster from one never
    /// sent, so check before dereferencing.
    /// </summary>
    private MsgUserMonster _user_monster = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMonster user_monster
    {
      get { return _user_monster; }
      set { _user_monster = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
