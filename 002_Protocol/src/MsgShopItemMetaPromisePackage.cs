/*
 * Defines promise package metadata for a shop item: a sale period in days, a quest uid, an NPC
 * image string and a repeated list of special reward entries. It is a plain protobuf-net contract
 * with fields tagged 1 to 4. Unknown fields are kept in the extension object.
 */
using global::System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  [Serializable, ProtoContract(Name=@"MsgShopItemMetaPromisePackage")]
  public class MsgShopItemMetaPromisePackage : IExtensible
  {
    private uint _sale_period_day;
    private uint _start_trigger_quest_uid;
    /// <summary>
    /// Initialised to string.Empty to match DefaultValue(""), so an unset or absent field reads as
    /// an empty string rather than null, and an empty string is not written.
    /// </summary>
    private string _npc_img = string.Empty;
    private readonly List<MsgShopItemMetaPromisePackageReward> _special_rewards = new List<MsgShopItemMetaPromisePackageReward>();

    [DefaultValue((uint)0)]
    [ProtoMember(1, IsRequired = false, Name=@"sale_period_day", DataFormat = DataFormat.TwosComplement)]
    public uint sale_period_day
    {
      get { return _sale_period_day; }
      set { _sale_period_day = value; }
    }

    /// <summary>
    /// FixedSize encodes this uid in exactly four bytes whatever its value, unlike sale_period_day,
    /// which uses a varint.
    /// </summary>
    [DefaultValue((uint)0)]
    [ProtoMember(2, IsRequired = false, Name=@"start_trigger_quest_uid", DataFormat = DataFormat.FixedSize)]
    public uint start_trigger_quest_uid
    {
      get { return _start_trigger_quest_uid; }
      set { _start_trigger_quest_uid = value; }
    }

    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"npc_img", DataFormat = DataFormat.Default)]
    public string npc_img
    {
      get { return _npc_img; }
      set { _npc_img = value; }
    }

    /// <summary>
    /// Get-only list that is never null. Deserializing into an existing object adds to the entries
    /// already present.
    /// </summary>
    [ProtoMember(4, Name=@"special_rewards", DataFormat = DataFormat.Default)]
    public List<MsgShopItemMetaPromisePackageReward> special_rewards
    {
      get { return _special_rewards; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
