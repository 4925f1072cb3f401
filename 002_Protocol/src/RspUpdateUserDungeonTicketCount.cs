/*
 * Response message with no fields of its own. protobuf-net reads it by creating it through the
 * parameterless constructor and storing any fields it finds as extension data.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUpdateUserDungeonTicketCount")]
  public partial class RspUpdateUserDungeonTicketCount : global::ProtoBuf.IExtensible
  {
    public RspUpdateUserDungeonTicketCount() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
