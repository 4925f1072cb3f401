/*
 * Pairs an emblem id with the clan master's MsgUserProfileData, serialized by protobuf-net under
 * tags 1 and 2.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanListData")]
  public partial class MsgClanListData : global::ProtoBuf.IExtensible
  {
    public MsgClanListData() {}

    /// <summary>
    /// FixedSize here, while MsgClan sends emblem_id as a varint, so copying between them must go
    /// through the property, not the raw bytes.
    /// </summary>
    private uint _emblem_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"emblem_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint emblem_id
    {
      get { return _emblem_id; }
      set { _emblem_id = value; }
    }
    /// <summary>
    /// Null when the sender omits tag 2.
    /// </summary>
    private MsgUserProfileData _master = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"master", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserProfileData master
    {
      get { return _master; }
      set { _master = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
