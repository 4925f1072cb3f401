/*
 * Protobuf-net request holding a single package uid; unrecognised incoming fields are kept in the
 * extension object.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPromisePackageCheck")]
  public partial class ReqPromisePackageCheck : global::ProtoBuf.IExtensible
  {
    public ReqPromisePackageCheck() {}

    private uint _package_uid;
    /// <summary>
    /// Field 1 is an unsigned varint. A value of 0 matches the declared default, so it is not
    /// serialized and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"package_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint package_uid
    {
      get { return _package_uid; }
      set { _package_uid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
