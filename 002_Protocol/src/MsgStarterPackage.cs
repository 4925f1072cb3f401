/*
 * Defines the starter package message and its reward wrapper. MsgStarterPackage holds a restrict
 * type enum, a package number and a repeated list of MsgStarterPackageReward, each of which wraps
 * one optional MsgPackageReward. Both types keep unknown fields in their extension objects. The
 * wire tags are 1 to 3, in the order given by the attributes rather than by field declaration.
 */
using global::System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  [Serializable, ProtoContract(Name=@"MsgStarterPackageReward")]
  public class MsgStarterPackageReward : IExtensible
  {
    /// <summary>
    /// Null until set or read, and a null reward is not serialized, so readers should check it.
    /// </summary>
    private MsgPackageReward _reward;

    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    public MsgPackageReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"MsgStarterPackage")]
  public class MsgStarterPackage : IExtensible
  {
    private RestrictType _restrict_type;
    /// <summary>
    /// Readonly and initialised here, so the list is never null. Decoded reward entries are
    /// appended to it in wire order.
    /// </summary>
    private readonly List<MsgStarterPackageReward> _adventure_rewards = new List<MsgStarterPackageReward>();
    private uint _package_number;

    /// <summary>
    /// The DefaultValue is RT_None, and protobuf-net skips writing restrict_type when it equals
    /// that value.
    /// </summary>
    [DefaultValue(RestrictType.RT_None)]
    [ProtoMember(1, IsRequired = false, Name=@"restrict_type", DataFormat = DataFormat.TwosComplement)]
    public RestrictType restrict_type
    {
      get { return _restrict_type; }
      set { _restrict_type = value; }
    }

    /// <summary>
    /// Tag 2 even though this property is declared after the field for tag 3; only the ProtoMember
    /// numbers decide the encoding.
    /// </summary>
    [DefaultValue((uint)0)]
    [ProtoMember(2, IsRequired = false, Name=@"package_number", DataFormat = DataFormat.TwosComplement)]
    public uint package_number
    {
      get { return _package_number; }
      set { _package_number = value; }
    }

    /// <summary>
    /// Each element is a nested MsgStarterPackageReward message written under tag 3; an empty list
    /// writes nothing.
    /// </summary>
    [ProtoMember(3, Name=@"adventure_rewards", DataFormat = DataFormat.Default)]
    public List<MsgStarterPackageReward> adventure_rewards
    {
      get { return _adventure_rewards; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
