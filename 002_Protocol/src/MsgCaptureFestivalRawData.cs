/*
 * Holds a festival's uid, a numeric festival_name, an index and a list of monster uids, all sent
 * as fixed-width 32-bit values.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCaptureFestivalRawData")]
  public partial class MsgCaptureFestivalRawData : global::ProtoBuf.IExtensible
  {
    public MsgCaptureFestivalRawData() {}


    private uint _festival_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"festival_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint festival_uid
    {
      get { return _festival_uid; }
      set { _festival_uid = value; }
    }

    /// <summary>
    /// Stored as a uint, not text, and written as four fixed bytes at tag 2.
    /// </summary>
    private uint _festival_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"festival_name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint festival_name
    {
      get { return _festival_name; }
      set { _festival_name = value; }
    }

    /// <summary>
    /// A zero index is not written and reads back as 0.
    /// </summary>
    private uint _index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// Repeated and not packed, so every entry is written with its own tag byte: three uids take 3
    /// × (1 + 4) = 15 bytes. On read, entries are appended to this readonly list in wire order, and
    /// duplicates are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _monster_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name=@"monster_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> monster_uids
    {
      get { return _monster_uids; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
