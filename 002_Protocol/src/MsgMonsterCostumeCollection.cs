/*
 * Describes a costume collection as a protobuf-net message: uid, name, desc1 and desc2 as fixed32
 * uints, a banner string, an open_date and close_date pair as varint ulongs, and a repeated list
 * of uints named as bundle uids. Field numbers, not declaration order, identify each value on the
 * wire. Every scalar at its default of zero or the empty string is left out when written.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgMonsterCostumeCollection")]
  public partial class MsgMonsterCostumeCollection : global::ProtoBuf.IExtensible
  {
    public MsgMonsterCostumeCollection() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// desc2 is field 3, while desc1 is declared below as field 8; each keeps its number no matter
    /// where it sits in the class.
    /// </summary>
    private uint _desc2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc2
    {
      get { return _desc2; }
      set { _desc2 = value; }
    }

    private string _collection_banner = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"collection_banner", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string collection_banner
    {
      get { return _collection_banner; }
      set { _collection_banner = value; }
    }

    /// <summary>
    /// Both times are varint ulongs under keys 0x28 and 0x30; zero is the default, so an unset time
    /// is not sent and reads back as 0.
    /// </summary>
    private ulong _open_date;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"open_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong open_date
    {
      get { return _open_date; }
      set { _open_date = value; }
    }

    private ulong _close_date;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"close_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong close_date
    {
      get { return _close_date; }
      set { _close_date = value; }
    }

    /// <summary>
    /// A read-only, never-null list. Each element is its own fixed32 field 7 with key 0x3D, so five
    /// entries cost 25 bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _monster_costume_bundle_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(7, Name=@"monster_costume_bundle_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> monster_costume_bundle_uids
    {
      get { return _monster_costume_bundle_uids; }
    }

    /// <summary>
    /// Field 8 is the highest number used in this contract, so a new field needs 9 or another
    /// unused number.
    /// </summary>
    private uint _desc1;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"desc1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint desc1
    {
      get { return _desc1; }
      set { _desc1 = value; }
    }

    /// <summary>
    /// Keeps undeclared fields so that they survive a read and a write of the collection.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
