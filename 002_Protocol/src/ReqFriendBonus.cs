/*
 * Protobuf contract that carries a single optional 64-bit friend_user_id at tag 1, plus an
 * extension store for unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFriendBonus")]
  public partial class ReqFriendBonus : global::ProtoBuf.IExtensible
  {
    public ReqFriendBonus() {}

    private ulong _friend_user_id;
    /// <summary>
    /// As an unsigned varint, a 64-bit id takes up to ten bytes; 0 equals the default and is left
    /// out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong friend_user_id
    {
      get { return _friend_user_id; }
      set { _friend_user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
