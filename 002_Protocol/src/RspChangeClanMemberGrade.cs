/*
 * Protobuf-net contract pairing a user_id under tag 1 with a ChangeClanMemberGradeType change_type
 * under tag 2, each optional and written as a varint.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspChangeClanMemberGrade")]
  public partial class RspChangeClanMemberGrade : global::ProtoBuf.IExtensible
  {
    public RspChangeClanMemberGrade() {}


    /// <summary>
    /// Zero is the default id and is omitted on write.
    /// </summary>
    private ulong _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Sent as its numeric value; a change_type equal to WithdrawViceMaster matches the
    /// DefaultValue and is not written at all.
    /// </summary>
    private ChangeClanMemberGradeType _change_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChangeClanMemberGradeType.WithdrawViceMaster)]
    public ChangeClanMemberGradeType change_type
    {
      get { return _change_type; }
      set { _change_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
