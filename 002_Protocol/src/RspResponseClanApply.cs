/*
 * Declares a protobuf-net message with a single optional boolean, accept, under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspResponseClanApply")]
  public partial class RspResponseClanApply : global::ProtoBuf.IExtensible
  {
    public RspResponseClanApply() {}

    /// <summary>
    /// False is the declared default and is not written. A decoded false may therefore mean an
    /// explicit false or an absent field, and only true is ever sent.
    /// </summary>
    private bool _accept;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool accept
    {
      get { return _accept; }
      set { _accept = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
