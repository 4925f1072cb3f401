/*
 * Describes ad settings for a shop item as three optional protobuf fields: an availability flag, a
 * count cap and a rewatch cooldown. Fields it does not recognise are kept in the extension object
 * for round-tripping.
 */
using global::System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  [Serializable, ProtoContract(Name=@"MsgShopItemMetaAd")]
  public class MsgShopItemMetaAd : IExtensible
  {
    private bool _is_available_ad;
    private uint _max_ad_count;
    private uint _rewatch_cooltime;

    /// <summary>
    /// Because DefaultValue is false and the field is optional, protobuf-net skips writing a false
    /// flag, so a reader cannot tell an explicit false from an absent field.
    /// </summary>
    [DefaultValue(false)]
    [ProtoMember(1, IsRequired = false, Name=@"is_available_ad", DataFormat = DataFormat.Default)]
    public bool is_available_ad
    {
      get { return _is_available_ad; }
      set { _is_available_ad = value; }
    }

    /// <summary>
    /// Written as a varint: 0 matches the default and is omitted, 5 takes one byte and 300 takes
    /// two.
    /// </summary>
    [DefaultValue((uint)0)]
    [ProtoMember(2, IsRequired = false, Name=@"max_ad_count", DataFormat = DataFormat.TwosComplement)]
    public uint max_ad_count
    {
      get { return _max_ad_count; }
      set { _max_ad_count = value; }
    }

    [DefaultValue((uint)0)]
    [ProtoMember(3, IsRequired = false, Name=@"rewatch_cooltime", DataFormat = DataFormat.TwosComplement)]
    public uint rewatch_cooltime
    {
      get { return _rewatch_cooltime; }
      set { _rewatch_cooltime = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
