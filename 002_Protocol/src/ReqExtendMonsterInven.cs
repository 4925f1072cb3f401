/*
 * Protobuf contract with a bool use_gem at tag 1 and a signed int max_extend_state at tag 2. Each
 * is omitted when at its default, and an extension store keeps undeclared fields.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExtendMonsterInven")]
  public partial class ReqExtendMonsterInven : global::ProtoBuf.IExtensible
  {
    public ReqExtendMonsterInven() {}

    private bool _use_gem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"use_gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool use_gem
    {
      get { return _use_gem; }
      set { _use_gem = value; }
    }
    private int _max_extend_state;
    /// <summary>
    /// TwosComplement on an int writes negative values as ten-byte varints, so -1 takes ten bytes
    /// where 1 takes one. A value of 0 matches the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_extend_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_extend_state
    {
      get { return _max_extend_state; }
      set { _max_extend_state = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
