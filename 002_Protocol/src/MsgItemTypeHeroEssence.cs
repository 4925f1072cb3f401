/*
 * Holds a hero essence item's data as a protobuf-net message. Field 1 is a varint-encoded uint and
 * field 2 is an item id sent as a fixed 4-byte value. Unknown fields are kept in the extension
 * object for round trips.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeHeroEssence")]
  public class MsgItemTypeHeroEssence : IExtensible
  {
    private uint _summon_value;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"summon_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint summon_value
    {
      get { return _summon_value; }
      set { _summon_value = value; }
    }

    /// <summary>
    /// Fixed encoding always costs 4 bytes. For example, 7 and 4000000000 both take 4 bytes here,
    /// where a varint would take 1 and 5 bytes.
    /// </summary>
    private uint _reward_item_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_item_uid
    {
      get { return _reward_item_uid; }
      set { _reward_item_uid = value; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
