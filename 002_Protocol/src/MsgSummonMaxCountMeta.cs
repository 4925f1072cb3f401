/*
 * Wraps a single max count for protobuf-net, used as tag 10 of MsgSummon; unlike the uid fields it
 * is a varint, so a small value like 5 encodes in one byte after the key.
 */
using System;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSummonMaxCountMeta")]
  public class MsgSummonMaxCountMeta : IExtensible
  {
    private uint _max;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max
    {
      get { return _max; }
      set { _max = value; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
