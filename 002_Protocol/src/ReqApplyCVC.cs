/*
 * Protobuf contract with one repeated field: a list of 64-bit user ids, each written as a varint
 * under tag 1. Unknown fields read in are kept in extensionObject.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqApplyCVC")]
  public partial class ReqApplyCVC : global::ProtoBuf.IExtensible
  {
    public ReqApplyCVC() {}

    /// <summary>
    /// The list is created once, is readonly and has no setter, so protobuf-net appends decoded ids
    /// to it. It is not packed, so each id gets its own tag 1, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _user_ids = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(1, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> user_ids
    {
      get { return _user_ids; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
