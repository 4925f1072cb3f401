/*
 * Describes a booster item as a protobuf-net message with an enum kind, a duration and a list of
 * float values, under field numbers 1 to 3. Fields that the contract does not declare are kept in
 * the extension object, so they survive a read and re-write.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeBooster")]
  public class MsgItemTypeBooster : IExtensible
  {
    /// <summary>
    /// At NO_BOOSTER this field equals its declared default, so the serializer leaves it out.
    /// </summary>
    private BoosterType _booster_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"booster_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BoosterType.NO_BOOSTER)]
    public BoosterType booster_type
    {
      get { return _booster_type; }
      set { _booster_type = value; }
    }

    private uint _duration;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint duration
    {
      get { return _duration; }
      set { _duration = value; }
    }

    /// <summary>
    /// This list is readonly and has only a getter, so the deserializer adds to this same instance.
    /// Each float is written as a fixed 4-byte value under its own tag.
    /// </summary>
    private readonly List<float> _booster_values = new List<float>();
    [global::ProtoBuf.ProtoMember(3, Name=@"booster_values", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public List<float> booster_values
    {
      get { return _booster_values; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
