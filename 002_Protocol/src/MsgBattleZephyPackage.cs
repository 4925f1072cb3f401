/*
 * Defines a protobuf-net message holding one repeated field of special reward entries. Fields it
 * does not recognise on read are kept in the extension object, so they survive when the message is
 * written again.
 */
using global::System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
  [Serializable, ProtoContract(Name=@"MsgBattleZephyPackage")]
  public class MsgBattleZephyPackage : IExtensible
  {
    /// <summary>
    /// Readonly and created up front, so the list is never null; deserialization adds entries into
    /// it instead of replacing it.
    /// </summary>
    private readonly List<MsgShopItemBundleSpecialReward> _special_rewards = new List<MsgShopItemBundleSpecialReward>();

    [ProtoMember(1, Name=@"special_rewards", DataFormat = DataFormat.Default)]
    public List<MsgShopItemBundleSpecialReward> special_rewards
    {
      get { return _special_rewards; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
