/*
 * Sends a single user meta record nested as field 1, so the whole payload is whatever that record
 * serializes to.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetOrUpdateUserMeta")]
  public partial class ReqSetOrUpdateUserMeta : global::ProtoBuf.IExtensible
  {
    public ReqSetOrUpdateUserMeta() {}

    /// <summary>
    /// Null is the default and produces no field on the wire; a record must be assigned before
    /// sending for the request to carry any data.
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
