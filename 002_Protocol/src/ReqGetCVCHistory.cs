/*
 * Protobuf contract with one optional history_type of type CVCHistoryType at tag 1,
 * varint-encoded, and an extension store for unknown fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetCVCHistory")]
  public partial class ReqGetCVCHistory : global::ProtoBuf.IExtensible
  {
    public ReqGetCVCHistory() {}

    private CVCHistoryType _history_type;
    /// <summary>
    /// A value equal to default(CVCHistoryType) is not written, so a reader sees that same default
    /// whenever tag 1 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"history_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(CVCHistoryType))]
    public CVCHistoryType history_type
    {
      get { return _history_type; }
      set { _history_type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
