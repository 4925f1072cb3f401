/*
 * Protobuf-net request naming an item uid plus a boolean flag. Both fields are optional, and their
 * default values are left out when writing.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMonsterSummonByEgg")]
  public partial class ReqMonsterSummonByEgg : global::ProtoBuf.IExtensible
  {
    public ReqMonsterSummonByEgg() {}

    private uint _item_uid;
    /// <summary>
    /// Field 1 is an unsigned varint; 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private bool _multiple;
    /// <summary>
    /// Field 2 goes on the wire as a varint 0 or 1. False matches the default and is skipped, so
    /// only true is ever written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"multiple", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool multiple
    {
      get { return _multiple; }
      set { _multiple = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
