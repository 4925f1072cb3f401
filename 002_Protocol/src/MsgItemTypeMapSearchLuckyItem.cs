/*
 * Wraps a single uint rate as protobuf-net field 1, varint-encoded, plus an extension slot for
 * unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeMapSearchLuckyItem")]
  public class MsgItemTypeMapSearchLuckyItem : IExtensible
  {
    /// <summary>
    /// Zero equals the default and is not written. A value of 300 takes two varint bytes, while 0
    /// takes none.
    /// </summary>
    private uint _rate_value;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rate_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rate_value
    {
      get { return _rate_value; }
      set { _rate_value = value; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
