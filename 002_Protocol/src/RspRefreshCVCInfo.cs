/*
 * Declares a protobuf-net message with two repeated MsgUserCVCMember lists (tags 1 and 2) and two
 * optional MsgCVCPhaseHistory records (tags 3 and 4). The names mark one of each for the user's
 * clan and one for the enemy clan. The lists are never null, while either history may be null when
 * its tag was absent.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspRefreshCVCInfo")]
  public partial class RspRefreshCVCInfo : global::ProtoBuf.IExtensible
  {
    public RspRefreshCVCInfo() {}


    /// <summary>
    /// Both lists are read-only and created with the object, so they are never null. Decoding into
    /// an instance that already holds members appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserCVCMember> _cvc_member_list = new global::System.Collections.Generic.List<MsgUserCVCMember>();
    [global::ProtoBuf.ProtoMember(1, Name=@"cvc_member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserCVCMember> cvc_member_list
    {
      get { return _cvc_member_list; }
    }
    /// <summary>
    /// Tag 2 has the same element type as tag 1, so only the tag number keeps the two sides apart
    /// on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserCVCMember> _enemy_cvc_member_list = new global::System.Collections.Generic.List<MsgUserCVCMember>();
    [global::ProtoBuf.ProtoMember(2, Name=@"enemy_cvc_member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserCVCMember> enemy_cvc_member_list
    {
      get { return _enemy_cvc_member_list; }
    }
    /// <summary>
    /// No DefaultValue attribute is given here, but a null reference is still left out when
    /// writing, so a missing history reads back as null.
    /// </summary>
    private MsgCVCPhaseHistory _user_clan_cvc_phase_history = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_clan_cvc_phase_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgCVCPhaseHistory user_clan_cvc_phase_history
    {
      get { return _user_clan_cvc_phase_history; }
      set { _user_clan_cvc_phase_history = value; }
    }
    /// <summary>
    /// Shares its type with tag 3. Either history can be present without the other.
    /// </summary>
    private MsgCVCPhaseHistory _enemy_clan_cvc_phase_history = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"enemy_clan_cvc_phase_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgCVCPhaseHistory enemy_clan_cvc_phase_history
    {
      get { return _enemy_clan_cvc_phase_history; }
      set { _enemy_clan_cvc_phase_history = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
