/*
 * Star-essence data an item carries under tag 20, with val_per_summon and cutscene_uid as varint
 * uints, each left off the wire when 0. cutscene_uid is tag 2 here but tag 1 in the egg message. A
 * message of one type read as the other would therefore put each value in the wrong field.
 */
using System;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeStarEssence")]
  public class MsgItemTypeStarEssence : IExtensible
  {
    private uint _val_per_summon;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"val_per_summon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint val_per_summon
    {
      get { return _val_per_summon; }
      set { _val_per_summon = value; }
    }

    private uint _cutscene_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cutscene_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cutscene_uid
    {
      get { return _cutscene_uid; }
      set { _cutscene_uid = value; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
