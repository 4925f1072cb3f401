/*
 * Returns two repeated history lists, attacks under tag 1 and defences under tag 2; both start
 * empty and grow only by appending during deserialization.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetCVCHistory")]
  public partial class RspGetCVCHistory : global::ProtoBuf.IExtensible
  {
    public RspGetCVCHistory() {}


    /// <summary>
    /// Getter-only, so protobuf-net adds to this very list; merging a second payload into the same
    /// object extends it instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgCVCHistoryItem> _attack_histories = new global::System.Collections.Generic.List<MsgCVCHistoryItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"attack_histories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgCVCHistoryItem> attack_histories
    {
      get { return _attack_histories; }
    }
    /// <summary>
    /// Follows the same append rule; an empty list puts no tag 2 bytes on the wire and is never
    /// null on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgCVCHistoryItem> _defence_histories = new global::System.Collections.Generic.List<MsgCVCHistoryItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"defence_histories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgCVCHistoryItem> defence_histories
    {
      get { return _defence_histories; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
