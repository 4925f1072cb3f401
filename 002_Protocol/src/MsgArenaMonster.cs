/*
 * Protobuf message wrapping a single MsgUserMonster under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgArenaMonster")]
  public partial class MsgArenaMonster : global::ProtoBuf.IExtensible
  {
    public MsgArenaMonster() {}


    /// <summary>
    /// Null until set, and a null monster is not written. When reading, the nested length-prefixed
    /// message is decoded into this property, so callers must check for null before use.
    /// </summary>
    private MsgUserMonster _monster = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUserMonster monster
    {
      get { return _monster; }
      set { _monster = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
