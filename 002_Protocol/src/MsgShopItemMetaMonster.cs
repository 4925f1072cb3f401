/*
 * A protobuf-net message with two optional uint fields, both written as fixed 4-byte values and
 * left off the wire while zero.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShopItemMetaMonster")]
  public partial class MsgShopItemMetaMonster : global::ProtoBuf.IExtensible
  {
    public MsgShopItemMetaMonster() {}


    /// <summary>
    /// Tag 1 is encoded as fixed32, so every nonzero value costs four payload bytes whatever its
    /// size.
    /// </summary>
    private uint _cutscene_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cutscene_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cutscene_uid
    {
      get { return _cutscene_uid; }
      set { _cutscene_uid = value; }
    }

    /// <summary>
    /// Tag 2 works the same way: a value of 0 equals the declared default and is skipped on write,
    /// so zero and absent read back identically.
    /// </summary>
    private uint _egg;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"egg", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint egg
    {
      get { return _egg; }
      set { _egg = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
