/*
 * Carries two item ids for a clan festival gift as a protobuf-net message in fields 1 and 2. Both
 * are written as fixed 4-byte values rather than varints. A zero equals the default and is left
 * out of the output, so a zero id can't be told apart from an unset one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeClanFestivalGift")]
  public class MsgItemTypeClanFestivalGift : IExtensible
  {
    private uint _random_reward_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"random_reward_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint random_reward_uid
    {
      get { return _random_reward_uid; }
      set { _random_reward_uid = value; }
    }
    private uint _random_hero_essence_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"random_hero_essence_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint random_hero_essence_uid
    {
      get { return _random_hero_essence_uid; }
      set { _random_hero_essence_uid = value; }
    }
    /// <summary>
    /// Extensible.GetExtensionObject creates this lazily to hold fields that the contract does not
    /// declare.
    /// </summary>
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
