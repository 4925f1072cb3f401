/*
 * A Lupin dungeon stage message: a fixed32 uid in field 1 and a repeated list of fixed32 substage
 * values in field 2, each element written under its own key.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLupinDungeonStage")]
  public partial class MsgLupinDungeonStage : global::ProtoBuf.IExtensible
  {
    public MsgLupinDungeonStage() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Never null. Deserializing appends to this list, so reading into an instance that already
    /// holds entries keeps them ahead of the new ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _substages = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"substages", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> substages
    {
      get { return _substages; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
