/*
 * Describes a gacha shop event as an event type plus a reward submessage, serialized by
 * protobuf-net.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGachaShopEvent")]
  public partial class MsgGachaShopEvent : global::ProtoBuf.IExtensible
  {
    public MsgGachaShopEvent() {}

    /// <summary>
    /// Starts at NONE, which is also its declared default. A NONE type is therefore never written,
    /// and a message without tag 1 reads back as NONE.
    /// </summary>
    private MsgGachaShopEvent.GachaShopEventType _festival_type = MsgGachaShopEvent.GachaShopEventType.NONE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"festival_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgGachaShopEvent.GachaShopEventType.NONE)]
    public MsgGachaShopEvent.GachaShopEventType festival_type
    {
      get { return _festival_type; }
      set { _festival_type = value; }
    }
    /// <summary>
    /// These numbers are the wire values. Changing one, such as TICKET = 2, breaks the match with
    /// what the other end sends for that name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GachaShopEventType")]
    public enum GachaShopEventType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"POINT", Value=1)]
      POINT = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"TICKET", Value=2)]
      TICKET = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"CLAN_TICKET", Value=3)]
      CLAN_TICKET = 3,
    }

    /// <summary>
    /// Has no DefaultValue attribute, but a null reference is still not written. After a read it
    /// stays null when tag 2 is absent.
    /// </summary>
    private MsgUidAndAmount _reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUidAndAmount reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
