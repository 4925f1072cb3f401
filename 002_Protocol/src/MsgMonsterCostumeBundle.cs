/*
 * Groups a list of costume item uids under one bundle uid, together with a deep_link string, as a
 * protobuf-net message.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterCostumeBundle")]
  public partial class MsgMonsterCostumeBundle : global::ProtoBuf.IExtensible
  {
    public MsgMonsterCostumeBundle() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// The spelling costum_item_uids stands as it is in both the property and the schema name. Each
    /// element is a separate fixed32 field 2 costing five bytes, and the list is read-only, so
    /// callers add to it rather than replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _costum_item_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"costum_item_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> costum_item_uids
    {
      get { return _costum_item_uids; }
    }

    /// <summary>
    /// Empty by default and then not sent; otherwise it is written as length-prefixed UTF-8 under
    /// key 0x1A.
    /// </summary>
    private string _deep_link = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deep_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deep_link
    {
      get { return _deep_link; }
      set { _deep_link = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
