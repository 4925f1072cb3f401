/*
 * Describes one daily bonus season as a protobuf-net message. It holds a uid, a start and end
 * date, three table numbers (normal_table, newuser_table and return_table), a light and a dark
 * contractor number, and a season string. The class only holds these values and performs no lookup
 * or date comparison. Every field is optional on the wire and is skipped on write when it equals
 * its zero or empty default.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDailyBonusSeason")]
  public partial class MsgDailyBonusSeason : global::ProtoBuf.IExtensible
  {
    public MsgDailyBonusSeason() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// start_date and end_date are 64-bit varints under tags 2 and 3. Because 0 is skipped on
    /// write, an unset date and a date of 0 look the same to a reader.
    /// </summary>
    private ulong _start_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong start_date
    {
      get { return _start_date; }
      set { _start_date = value; }
    }

    private ulong _end_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_date
    {
      get { return _end_date; }
      set { _end_date = value; }
    }

    /// <summary>
    /// normal_table, newuser_table and return_table are each fixed32 and take four bytes when
    /// non-zero; for example, 7 under tag 4 is tag byte 0x25 followed by 07 00 00 00.
    /// </summary>
    private uint _normal_table;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"normal_table", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint normal_table
    {
      get { return _normal_table; }
      set { _normal_table = value; }
    }

    private uint _newuser_table;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newuser_table", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint newuser_table
    {
      get { return _newuser_table; }
      set { _newuser_table = value; }
    }

    private uint _return_table;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"return_table", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint return_table
    {
      get { return _return_table; }
      set { _return_table = value; }
    }

    /// <summary>
    /// light_contractor and dark_contractor use tags 7 and 8 with the same fixed32 rules as the
    /// table fields.
    /// </summary>
    private uint _light_contractor;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"light_contractor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint light_contractor
    {
      get { return _light_contractor; }
      set { _light_contractor = value; }
    }

    private uint _dark_contractor;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dark_contractor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dark_contractor
    {
      get { return _dark_contractor; }
      set { _dark_contractor = value; }
    }

    /// <summary>
    /// season is the only string field; it starts as "" and is omitted on write while it stays "".
    /// </summary>
    private string _season = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"season", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string season
    {
      get { return _season; }
      set { _season = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
