/*
 * Protobuf-net contract holding a repeated list of MsgCVCCandidateMember entries under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspCVCCandidateList")]
  public partial class RspCVCCandidateList : global::ProtoBuf.IExtensible
  {
    public RspCVCCandidateList() {}


    /// <summary>
    /// Getter-only and never null: protobuf-net appends decoded entries to this list, so reading
    /// into a reused instance adds to existing items, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgCVCCandidateMember> _candidate_members = new global::System.Collections.Generic.List<MsgCVCCandidateMember>();
    [global::ProtoBuf.ProtoMember(1, Name=@"candidate_members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgCVCCandidateMember> candidate_members
    {
      get { return _candidate_members; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
