/*
 * Links a uid to one resource name string as a protobuf-net message; both fields are left out when
 * they hold their defaults of zero and the empty string.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterEggCutScene")]
  public partial class MsgMonsterEggCutScene : global::ProtoBuf.IExtensible
  {
    public MsgMonsterEggCutScene() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Field 2 is length-delimited with key 0x12, so a ten-character ASCII name costs 12 bytes:
    /// key, length byte and ten bytes.
    /// </summary>
    private string _resource_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resource_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string resource_name
    {
      get { return _resource_name; }
      set { _resource_name = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
