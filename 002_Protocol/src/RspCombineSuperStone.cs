/*
 * Protobuf-net contract carrying one nested MsgUserMeta, user_meta, under tag 1, with undeclared
 * tags kept in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCombineSuperStone")]
  public partial class RspCombineSuperStone : global::ProtoBuf.IExtensible
  {
    public RspCombineSuperStone() {}

    /// <summary>
    /// Defaults to null and is skipped on write when null; a reply without tag 1 leaves it null.
    /// </summary>
    private MsgUserMeta _user_meta = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserMeta user_meta
    {
      get { return _user_meta; }
      set { _user_meta = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
