/*
 * Declares a protobuf-net message whose only content is a repeated list of PackageItemData records
 * under tag 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspPackageItemData")]
  public partial class RspPackageItemData : global::ProtoBuf.IExtensible
  {
    public RspPackageItemData() {}

    /// <summary>
    /// Read-only and created with the object, so the list is never null. protobuf-net appends
    /// decoded items to it, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PackageItemData> _package_items = new global::System.Collections.Generic.List<PackageItemData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"package_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PackageItemData> package_items
    {
      get { return _package_items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
