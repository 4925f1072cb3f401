/*
 * Response message with no declared fields, carrying the .NET Serializable attribute next to its
 * protobuf-net contract. Unknown fields it receives are kept as extension data.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspUpdateUserProfileIcon")]
  public partial class RspUpdateUserProfileIcon : global::ProtoBuf.IExtensible
  {
    public RspUpdateUserProfileIcon() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
