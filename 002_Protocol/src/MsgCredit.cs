/*
 * Holds one credits entry as a protobuf-net message: a department string and the list of member
 * strings under it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCredit")]
  public partial class MsgCredit : global::ProtoBuf.IExtensible
  {
    public MsgCredit() {}


    private string _department = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"department", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string department
    {
      get { return _department; }
      set { _department = value; }
    }

    /// <summary>
    /// Members are written one per tag-2 entry, in list order. An empty list writes nothing.
    /// Reading into an instance that is already in use appends the new names after the existing
    /// ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _members = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> members
    {
      get { return _members; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
