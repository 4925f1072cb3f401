/*
 * Protobuf contract that holds a single optional bool use_gem under tag 1. Unknown incoming fields
 * are kept in the extension object so they can be written back out.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCompleteCombineSuperStone")]
  public partial class ReqCompleteCombineSuperStone : global::ProtoBuf.IExtensible
  {
    public ReqCompleteCombineSuperStone() {}

    private bool _use_gem;
    /// <summary>
    /// Only true is written, as a varint 1 after the key; false matches the default and is omitted,
    /// so a message left at its defaults encodes to nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"use_gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool use_gem
    {
      get { return _use_gem; }
      set { _use_gem = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
