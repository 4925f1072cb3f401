/*
 * Holds one row of festival data for protobuf-net: an id, two monster uids and three bonus box
 * values, all plain uints. Every field is fixed32, so each non-zero value costs exactly five bytes
 * on the wire (one key byte plus four data bytes). Any zero value is skipped because it equals the
 * DefaultValue. There is no validation or logic, and readers get zero for any field the sender
 * left out, so zero cannot be told apart from absent.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSuperEvolutionFestivalRawData")]
  public partial class MsgSuperEvolutionFestivalRawData : global::ProtoBuf.IExtensible
  {
    public MsgSuperEvolutionFestivalRawData() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _first_monster_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"first_monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint first_monster_uid
    {
      get { return _first_monster_uid; }
      set { _first_monster_uid = value; }
    }

    private uint _second_monster_uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"second_monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint second_monster_uid
    {
      get { return _second_monster_uid; }
      set { _second_monster_uid = value; }
    }

    private uint _bonus_box_h;
    /// <summary>
    /// The three bonus box fields use consecutive tags 4, 5 and 6. A new field must take an unused
    /// tag rather than shift these, or older peers would read values into the wrong box.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bonus_box_h", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bonus_box_h
    {
      get { return _bonus_box_h; }
      set { _bonus_box_h = value; }
    }

    private uint _bonus_box_m;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bonus_box_m", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bonus_box_m
    {
      get { return _bonus_box_m; }
      set { _bonus_box_m = value; }
    }

    private uint _bonus_box_s;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bonus_box_s", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bonus_box_s
    {
      get { return _bonus_box_s; }
      set { _bonus_box_s = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
