/*
 * Holds an ordered list of 64-bit monster ids. The list is created once and has no setter, so
 * callers and the deserializer add to it in place rather than replacing it.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserMonsterSlot")]
  public partial class MsgUserMonsterSlot : global::ProtoBuf.IExtensible
  {
    public MsgUserMonsterSlot() {}

    private readonly global::System.Collections.Generic.List<ulong> _monster_ids = new global::System.Collections.Generic.List<ulong>();
    /// <summary>
    /// Not packed: ids [5, 7] are written as 08 05 08 07, each element under its own key, and an
    /// empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"monster_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> monster_ids
    {
      get { return _monster_ids; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
