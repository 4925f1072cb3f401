/*
 * Holds a user's gold dungeon state: the boss hp left, a refresh value and an event multiple. All
 * three fields are optional, and each is skipped when it equals zero.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserGoldDungeon")]
  public partial class MsgUserGoldDungeon : global::ProtoBuf.IExtensible
  {
    public MsgUserGoldDungeon() {}


    /// <summary>
    /// Zero is the default and is not written. A boss with 0 hp left and a message without field 1
    /// read the same.
    /// </summary>
    private double _remain_boss_hp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remain_boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double remain_boss_hp
    {
      get { return _remain_boss_hp; }
      set { _remain_boss_hp = value; }
    }

    /// <summary>
    /// FixedSize sends this ulong as a fixed 8-byte value whatever it is. A refresh value of 1
    /// still takes 8 bytes, unlike the varints elsewhere in this message.
    /// </summary>
    private ulong _refresh_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"refresh_date", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong refresh_date
    {
      get { return _refresh_date; }
      set { _refresh_date = value; }
    }

    /// <summary>
    /// A signed int written as a plain varint. A value of 2 takes one byte, and any negative value
    /// takes ten.
    /// </summary>
    private int _event_multiple;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_multiple
    {
      get { return _event_multiple; }
      set { _event_multiple = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
