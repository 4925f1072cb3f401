/*
 * Protobuf contract with no fields of its own, so an instance serializes to an empty payload;
 * unknown fields read in are kept in extensionObject and written back.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqClanAttendance")]
  public partial class ReqClanAttendance : global::ProtoBuf.IExtensible
  {
    public ReqClanAttendance() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
