/*
 * Holds a single optional monster_uid. A value of 0 is not written, so such an instance serializes
 * to zero bytes and reads back the same.
 */
namespace Protocol
{
  /// <summary>A monster's soul stones that a reward gives.</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserSoulStone")]
  public partial class MsgUserSoulStone : global::ProtoBuf.IExtensible
  {
    public MsgUserSoulStone() {}

    /// <summary>
    /// Field 1 as a varint: a monster_uid of 150 encodes as 08 96 01.
    /// </summary>
    private uint _monster_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint monster_uid
    {
      get { return _monster_uid; }
      set { _monster_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
