/*
 * Carries one board message as a protobuf-net contract: the numeric score, created, id, serial and
 * lev values, the player_key, name and msg strings, and a best flag. Each property wraps a private
 * backing field and maps to a fixed tag from 1 to 9. protobuf-net reads and writes the fields by
 * those tags, so the tags define the wire layout, not the property names or their order. Fields
 * with tags this class does not declare are kept in the extension object, so they are written back
 * out on the next serialize.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBoardMessage")]
  public partial class MsgBoardMessage : global::ProtoBuf.IExtensible
  {
    public MsgBoardMessage() {}

    private ulong _score;
    /// <summary>
    /// Tag 1 is an unsigned varint, so a score of 300 encodes as two bytes. Because the
    /// DefaultValue is 0, a zero score is not written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong score
    {
      get { return _score; }
      set { _score = value; }
    }
    private ulong _created;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"created", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong created
    {
      get { return _created; }
      set { _created = value; }
    }
    private ulong _id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }
    private ulong _serial;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong serial
    {
      get { return _serial; }
      set { _serial = value; }
    }
    /// <summary>
    /// Starts as the empty string, so a message read without tag 5 never exposes null. An empty key
    /// is likewise left off the wire.
    /// </summary>
    private string _player_key = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"player_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string player_key
    {
      get { return _player_key; }
      set { _player_key = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private ulong _lev;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    /// <summary>
    /// Written as a one-byte varint; false equals the DefaultValue and is omitted.
    /// </summary>
    private bool _best;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"best", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool best
    {
      get { return _best; }
      set { _best = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
