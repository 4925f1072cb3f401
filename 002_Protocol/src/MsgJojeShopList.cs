/*
 * Wraps at most one rune entry under tag 1. rune_meta starts null and is written only when set. A
 * message read without tag 1 leaves it null, so callers must check it before reading rare or
 * rune_uid.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgJojeShopList")]
  public partial class MsgJojeShopList : global::ProtoBuf.IExtensible
  {
    public MsgJojeShopList() {}

    private MsgJojeShopRuneMeta _rune_meta = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rune_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgJojeShopRuneMeta rune_meta
    {
      get { return _rune_meta; }
      set { _rune_meta = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
