/*
 * Request with no data fields; a new instance serializes to an empty message and anything
 * unrecognised on input is stored for later output.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTutorialProgress")]
  public partial class ReqTutorialProgress : global::ProtoBuf.IExtensible
  {
    public ReqTutorialProgress() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
