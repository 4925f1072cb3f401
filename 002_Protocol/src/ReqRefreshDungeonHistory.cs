/*
 * Protobuf-net request carrying one RefreshDungeonType enum value as field 1; fields it does not
 * declare are held in the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRefreshDungeonHistory")]
  public partial class ReqRefreshDungeonHistory : global::ProtoBuf.IExtensible
  {
    public ReqRefreshDungeonHistory() {}

    private RefreshDungeonType _refresh_type;
    /// <summary>
    /// The enum is written as a varint of its integer value. The member with value 0 is the
    /// default, so it is skipped on write and assumed when the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"refresh_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(RefreshDungeonType))]
    public RefreshDungeonType refresh_type
    {
      get { return _refresh_type; }
      set { _refresh_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
