/*
 * Bundles a user record, a member slot record and a text message under tags 1 to 3; each is
 * optional and skipped on write while it still holds its default.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetCVCDefenceMonsterSlot")]
  public partial class RspGetCVCDefenceMonsterSlot : global::ProtoBuf.IExtensible
  {
    public RspGetCVCDefenceMonsterSlot() {}

    /// <summary>
    /// Null unless tag 1 arrives; the nested message is read length-prefixed into a new instance.
    /// </summary>
    private MsgUser _user_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUser user_data
    {
      get { return _user_data; }
      set { _user_data = value; }
    }
    /// <summary>
    /// Like user_data, stays null when tag 2 is missing, so callers must check it separately.
    /// </summary>
    private MsgCVCMemberSlotInfo _slot_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCVCMemberSlotInfo slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null, so an absent tag 3 still yields a usable string;
    /// an empty value is never written, though the setter accepts null.
    /// </summary>
    private string _cvc_message = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cvc_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cvc_message
    {
      get { return _cvc_message; }
      set { _cvc_message = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
