/*
 * Egg data an item carries under its meta property: two varint uints, cutscene_uid at tag 1 and
 * egg at tag 2, each skipped on write when 0. The class declares no constructor, so protobuf-net
 * creates instances through the compiler's public parameterless one.
 */
using System;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeMonsterEgg")]
  public class MsgItemTypeMonsterEgg : IExtensible
  {
    private uint _cutscene_uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cutscene_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cutscene_uid
    {
      get { return _cutscene_uid; }
      set { _cutscene_uid = value; }
    }

    private uint _egg;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"egg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint egg
    {
      get { return _egg; }
      set { _egg = value; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
