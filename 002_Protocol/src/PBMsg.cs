/*
 * Defines two protobuf-net response contracts: one carries a user, that user's monster dictionary
 * entries and a reward amount; the other carries a friend's user record and their arena defense
 * monsters. Tag numbers in ProtoMember, not declaration order, fix the wire layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspReceiveMonsterDictRewardAll")]
  public class RspReceiveMonsterDictRewardAll : global::ProtoBuf.IExtensible
  {
    public RspReceiveMonsterDictRewardAll() {}
    
    private MsgUser _user = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUser user
    {
      get { return _user; }
      set {_user = value; }
    }

    /// <summary>
    /// Created once with no setter, so protobuf-net adds decoded items into this instance and a
    /// missing field leaves an empty list, never null.
    /// </summary>
    private readonly List<MsgUserMonsterDictData> _user_monster_dict_datas = new List<MsgUserMonsterDictData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"user_monster_dict_datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MsgUserMonsterDictData> user_monster_dict_datas { get { return _user_monster_dict_datas; } }
    
  private ulong _reward_amount = default(ulong);
  /// <summary>
  /// TwosComplement encodes the value as a plain varint; as an optional field with a default of
  /// zero, a zero amount is not written.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong reward_amount
  {
    get { return _reward_amount; }
    set { _reward_amount = value; }
  }
  private ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// Keeps fields not known to this contract so they survive re-serialization; the helper creates
  /// the store only when createIfMissing is true.
  /// </summary>
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspFriendArenaDefenseMonsters")]
  public class RspFriendArenaDefenseMonsters : global::ProtoBuf.IExtensible
  {
    public RspFriendArenaDefenseMonsters() {}
    
    /// <summary>
    /// Stays null when field 1 is absent from the message.
    /// </summary>
    private MsgUser _friend_user = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MsgUser friend_user
    {
      get { return _friend_user; }
      set {_friend_user = value; }
    }

    private readonly List<MsgArenaMonster> _arena_monsters = new List<MsgArenaMonster>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arena_monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MsgArenaMonster> arena_monsters { get { return _arena_monsters; } }
    private ProtoBuf.IExtension extensionObject;
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }  }

}
