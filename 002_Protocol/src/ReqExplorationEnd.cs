/*
 * Protobuf contract that carries one optional 32-bit uid at tag 1, with an extension store for
 * fields the contract does not list.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExplorationEnd")]
  public partial class ReqExplorationEnd : global::ProtoBuf.IExtensible
  {
    public ReqExplorationEnd() {}

    private uint _uid;
    /// <summary>
    /// Encoded as a varint and skipped when 0, since 0 is both the default and the field's starting
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
