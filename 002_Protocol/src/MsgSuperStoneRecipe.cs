/*
 * Describes a recipe record for protobuf-net: a recipe id, a super stone uid, a cool time, a list
 * of uid-and-amount entries and an optional price. Each list entry is a nested MsgUidAndAmount
 * written length-delimited as its own keyed item.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSuperStoneRecipe")]
  public partial class MsgSuperStoneRecipe : global::ProtoBuf.IExtensible
  {
    public MsgSuperStoneRecipe() {}


    private uint _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    private uint _super_stone_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"super_stone_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint super_stone_uid
    {
      get { return _super_stone_uid; }
      set { _super_stone_uid = value; }
    }

    /// <summary>
    /// A plain fixed32 number with no unit or range enforced here; zero is indistinguishable from
    /// absent.
    /// </summary>
    private uint _cool_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cool_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cool_time
    {
      get { return _cool_time; }
      set { _cool_time = value; }
    }

    /// <summary>
    /// Entries keep the order they were sent in, and repeats of the same uid are not merged. A
    /// reader gets exactly the entries in the stream, appended to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgUidAndAmount> _stuffs = new global::System.Collections.Generic.List<MsgUidAndAmount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"stuffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgUidAndAmount> stuffs
    {
      get { return _stuffs; }
    }

    private MsgPrice _price = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPrice price
    {
      get { return _price; }
      set { _price = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
