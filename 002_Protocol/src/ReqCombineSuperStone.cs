/*
 * Protobuf contract with one optional 32-bit item_uid under tag 1 and a lazily created store for
 * fields it does not declare.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCombineSuperStone")]
  public partial class ReqCombineSuperStone : global::ProtoBuf.IExtensible
  {
    public ReqCombineSuperStone() {}

    private uint _item_uid;
    /// <summary>
    /// Written as a varint, so small ids take fewer bytes; item_uid 5 encodes in two bytes, the key
    /// and then the value, while 0 equals the default and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
