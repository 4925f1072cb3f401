/*
 * Protobuf-net contract returning one nested MsgClan as clan_data under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspChangeClanData")]
  public partial class RspChangeClanData : global::ProtoBuf.IExtensible
  {
    public RspChangeClanData() {}

    /// <summary>
    /// Null unless set; a null value writes no tag 1, and a message lacking it deserialises to
    /// null, so check before dereferencing.
    /// </summary>
    private MsgClan _clan_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clan_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgClan clan_data
    {
      get { return _clan_data; }
      set { _clan_data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
