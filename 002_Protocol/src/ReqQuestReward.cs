/*
 * Protobuf-net request with one quest uid as field 1; unknown incoming fields are held in the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqQuestReward")]
  public partial class ReqQuestReward : global::ProtoBuf.IExtensible
  {
    public ReqQuestReward() {}


    private uint _quest_uid;
    /// <summary>
    /// Unsigned varint field. A uid of 0 equals the default, so it is skipped when writing and
    /// yields 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint quest_uid
    {
      get { return _quest_uid; }
      set { _quest_uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
