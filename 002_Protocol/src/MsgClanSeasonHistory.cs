/*
 * Carries a single number, clan_battle_season_idx, under tag 1 as a protobuf-net message. It is
 * encoded as fixed32, so it always costs four bytes when present. A value of 0 matches the
 * DefaultValue and is not written, so a reader cannot tell 0 from a missing field.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClanSeasonHistory")]
  public partial class MsgClanSeasonHistory : global::ProtoBuf.IExtensible
  {
    public MsgClanSeasonHistory() {}

    private uint _clan_battle_season_idx;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clan_battle_season_idx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clan_battle_season_idx
    {
      get { return _clan_battle_season_idx; }
      set { _clan_battle_season_idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
