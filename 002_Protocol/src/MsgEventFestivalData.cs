/*
 * Describes one festival event for protobuf transport. It holds a uid, start and end values, quest
 * and shop item uid lists, NPC talk ids and a talk sequence, title name numbers, and resource
 * strings for the NPC and the currency icon. Scalars are skipped on write when they equal their
 * defaults, which are 0 or the empty string. The three uint lists are filled by appending during a
 * read. Unknown tags survive through the extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEventFestivalData")]
  public partial class MsgEventFestivalData : global::ProtoBuf.IExtensible
  {
    public MsgEventFestivalData() {}


    /// <summary>
    /// Fixed32 at tag 1. The default of 0 is never written.
    /// </summary>
    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// An unsigned varint, so small values take few bytes and values at or above 2^63 take ten. A
    /// value of 0 is omitted, so a reader cannot tell an unset start_date from 0.
    /// </summary>
    private ulong _start_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong start_date
    {
      get { return _start_date; }
      set { _start_date = value; }
    }

    /// <summary>
    /// Uses the same encoding as start_date, at tag 3. Nothing here checks it against start_date.
    /// </summary>
    private ulong _end_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong end_date
    {
      get { return _end_date; }
      set { _end_date = value; }
    }

    /// <summary>
    /// A read-only list that protobuf-net appends to. Each uid goes out as a separate tag-4 entry
    /// with a one-byte tag and four data bytes, so 3 uids cost 15 bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _quest_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name=@"quest_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> quest_uids
    {
      get { return _quest_uids; }
    }

    /// <summary>
    /// Sent as a fixed32 number, not as a string.
    /// </summary>
    private uint _festival_name;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"festival_name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint festival_name
    {
      get { return _festival_name; }
      set { _festival_name = value; }
    }

    /// <summary>
    /// Behaves like quest_uids, at tag 6. An empty list adds no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _npc_random_talks = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(6, Name=@"npc_random_talks", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> npc_random_talks
    {
      get { return _npc_random_talks; }
    }

    /// <summary>
    /// Initialized to the empty string, which equals the default. An unset value therefore writes
    /// nothing and reads back as empty rather than null.
    /// </summary>
    private string _npc_resource = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"npc_resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc_resource
    {
      get { return _npc_resource; }
      set { _npc_resource = value; }
    }

    /// <summary>
    /// Follows the same empty-string default rule as npc_resource, at tag 8.
    /// </summary>
    private string _currency_icon = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currency_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currency_icon
    {
      get { return _currency_icon; }
      set { _currency_icon = value; }
    }

    private uint _event_shop_title_name;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"event_shop_title_name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint event_shop_title_name
    {
      get { return _event_shop_title_name; }
      set { _event_shop_title_name = value; }
    }

    private uint _event_quest_title_name;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"event_quest_title_name", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint event_quest_title_name
    {
      get { return _event_quest_title_name; }
      set { _event_quest_title_name = value; }
    }

    /// <summary>
    /// A fixed32 number at tag 11. A value of 0 is omitted.
    /// </summary>
    private uint _npc_talk_seq;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"npc_talk_seq", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint npc_talk_seq
    {
      get { return _npc_talk_seq; }
      set { _npc_talk_seq = value; }
    }

    /// <summary>
    /// Each uid costs five bytes. The tag takes one byte, since 12 shifted left by 3 plus wire type
    /// 5 is 101, and the value takes four data bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _shop_item_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(12, Name=@"shop_item_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> shop_item_uids
    {
      get { return _shop_item_uids; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
