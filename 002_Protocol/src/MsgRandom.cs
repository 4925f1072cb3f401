/*
 * Pairs a fixed 32-bit uid with a list of MsgRandomItem entries under tag 2. Each entry is written
 * as a length-prefixed sub-message, in list order.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRandom")]
  public partial class MsgRandom : global::ProtoBuf.IExtensible
  {
    public MsgRandom() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Read-only and non-null from construction. Deserializing appends entries, so reading into a
    /// reused instance keeps the old entries too.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgRandomItem> _items = new global::System.Collections.Generic.List<MsgRandomItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgRandomItem> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
