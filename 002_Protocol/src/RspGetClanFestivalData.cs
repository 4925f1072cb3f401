/*
 * An empty protobuf-net message; the type itself is the reply, and undeclared fields pass through
 * untouched.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspGetClanFestivalData")]
  public partial class RspGetClanFestivalData : global::ProtoBuf.IExtensible
  {
    public RspGetClanFestivalData() {}


    /// <summary>
    /// Stores those undeclared fields between a read and a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
