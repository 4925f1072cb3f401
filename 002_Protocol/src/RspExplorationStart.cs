/*
 * Returns one optional nested exploration record under tag 1; the rest is the shared unknown-field
 * storage.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspExplorationStart")]
  public partial class RspExplorationStart : global::ProtoBuf.IExtensible
  {
    public RspExplorationStart() {}

    /// <summary>
    /// Left null when the sender omits tag 1; the nested message is read length-prefixed when
    /// present.
    /// </summary>
    private MsgUserExploration _exploration = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exploration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserExploration exploration
    {
      get { return _exploration; }
      set { _exploration = value; }
    }

    /// <summary>
    /// Holds unread wire fields so that re-serializing keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
