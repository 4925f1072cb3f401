/*
 * Reports one ship module upgrade as a protobuf-net message: the module type, its level and
 * experience, and a list of rewards. SMT_ENGINE is both the starting value and the default of
 * module_type, so an engine module is sent without tag 1 and the receiver restores it on decode.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShipModuleUpgrade")]
  public partial class MsgShipModuleUpgrade : global::ProtoBuf.IExtensible
  {
    public MsgShipModuleUpgrade() {}


    private ShipModuleType _module_type = ShipModuleType.SMT_ENGINE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"module_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ShipModuleType.SMT_ENGINE)]
    public ShipModuleType module_type
    {
      get { return _module_type; }
      set { _module_type = value; }
    }

    private uint _level;
    /// <summary>
    /// level goes out as a fixed32 but exp as a varint, so level always costs five bytes, while an
    /// exp of 50 costs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    private uint _exp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    private readonly global::System.Collections.Generic.List<MsgReward> _rewards = new global::System.Collections.Generic.List<MsgReward>();
    /// <summary>
    /// Each reward is a separate length-prefixed record under tag 4, and decoding appends it to the
    /// existing list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgReward> rewards
    {
      get { return _rewards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
