/*
 * Protobuf-net contract carrying a single clan_festival_message string under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspChangeClanFestivalMessage")]
  public partial class RspChangeClanFestivalMessage : global::ProtoBuf.IExtensible
  {
    public RspChangeClanFestivalMessage() {}

    /// <summary>
    /// Starts equal to its DefaultValue, so a fresh instance writes no tag 1, and a message lacking
    /// tag 1 keeps this initial value rather than null. Text is sent as UTF-8.
    /// </summary>
    private string _clan_festival_message = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clan_festival_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clan_festival_message
    {
      get { return _clan_festival_message; }
      set { _clan_festival_message = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
