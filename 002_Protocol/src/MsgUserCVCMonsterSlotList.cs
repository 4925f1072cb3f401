/*
 * Bundles a user's CVC monster slots into one message, with each MsgUserCVCMonsterSlot written as
 * a length-delimited field 1.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserCVCMonsterSlotList")]
  public partial class MsgUserCVCMonsterSlotList : global::ProtoBuf.IExtensible
  {
    public MsgUserCVCMonsterSlotList() {}

    /// <summary>
    /// The list is read-only and never null. Decoded slots are added in wire order, so an empty
    /// message yields an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUserCVCMonsterSlot> _slots = new global::System.Collections.Generic.List<MsgUserCVCMonsterSlot>();
    [global::ProtoBuf.ProtoMember(1, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUserCVCMonsterSlot> slots
    {
      get { return _slots; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
