/*
 * Protobuf-net contract combining one nested MsgClan under tag 1 with two repeated lists,
 * MsgUserClanMember entries under tag 2 and MsgUserCVCMember entries under tag 3. The class does
 * not link list entries to each other or to clan_data, so any pairing is up to the reader.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspClanDetailData")]
  public partial class RspClanDetailData : global::ProtoBuf.IExtensible
  {
    public RspClanDetailData() {}

    /// <summary>
    /// Null when unset and omitted then; readers must check it.
    /// </summary>
    private MsgClan _clan_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clan_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgClan clan_data
    {
      get { return _clan_data; }
      set { _clan_data = value; }
    }
    /// <summary>
    /// Both lists are readonly and never null; protobuf-net appends decoded items, so a reused
    /// instance accumulates entries, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserClanMember> _clan_member_list = new global::System.Collections.Generic.List<MsgUserClanMember>();
    [global::ProtoBuf.ProtoMember(2, Name=@"clan_member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserClanMember> clan_member_list
    {
      get { return _clan_member_list; }
    }
    private readonly global::System.Collections.Generic.List<MsgUserCVCMember> _cvc_member_list = new global::System.Collections.Generic.List<MsgUserCVCMember>();
    [global::ProtoBuf.ProtoMember(3, Name=@"cvc_member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserCVCMember> cvc_member_list
    {
      get { return _cvc_member_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
