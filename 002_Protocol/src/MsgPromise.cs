/*
 * Describes a promise entry: its uid, an image string, lists of quest and comment uids, and four
 * uint values for start_seq_uid, success_seq_uid, success_npc_seq and failure_npc_seq. Every
 * numeric member uses fixed 32-bit encoding. The two lists are repeated fields without packing, so
 * each element is written with its own tag.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPromise")]
  public partial class MsgPromise : global::ProtoBuf.IExtensible
  {
    public MsgPromise() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    /// <summary>
    /// Starts non-null and is left as is when tag 2 is absent, so readers get a string rather than
    /// null.
    /// </summary>
    private string _img = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"img", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string img
    {
      get { return _img; }
      set { _img = value; }
    }

    /// <summary>
    /// Not packed: three quest uids take three times one tag byte plus four value bytes, 15 bytes
    /// in all. Because the list is read-only, deserializing adds to it rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _quest_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(3, Name=@"quest_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> quest_uids
    {
      get { return _quest_uids; }
    }

    /// <summary>
    /// Encoded the same way as quest_uids, under tag 4. Nothing here ties the two lists together or
    /// requires them to have the same length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _comment_uids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name=@"comment_uids", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> comment_uids
    {
      get { return _comment_uids; }
    }

    private uint _start_seq_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"start_seq_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint start_seq_uid
    {
      get { return _start_seq_uid; }
      set { _start_seq_uid = value; }
    }

    /// <summary>
    /// The four uids at tags 5 to 8 are each omitted when zero, so zero cannot be sent as a real
    /// value for any of them.
    /// </summary>
    private uint _success_seq_uid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"success_seq_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint success_seq_uid
    {
      get { return _success_seq_uid; }
      set { _success_seq_uid = value; }
    }

    private uint _success_npc_seq;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"success_npc_seq", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint success_npc_seq
    {
      get { return _success_npc_seq; }
      set { _success_npc_seq = value; }
    }

    private uint _failure_npc_seq;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"failure_npc_seq", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint failure_npc_seq
    {
      get { return _failure_npc_seq; }
      set { _failure_npc_seq = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
