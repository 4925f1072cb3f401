/*
 * Lists stage ids and stage difficulties for a super stone item as two repeated protobuf-net
 * fields, each element varint-encoded under its own tag. Nothing in the code ties the two lists
 * together by index or keeps their lengths equal.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgItemTypeSuperStone")]
  public class MsgItemTypeSuperStone : IExtensible
  {
    /// <summary>
    /// The list has only a getter, so callers and the deserializer add to this instance instead of
    /// replacing it.
    /// </summary>
    private readonly List<uint> _stage_uids = new List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stage_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<uint> stage_uids
    {
      get { return _stage_uids; }
    }

    private readonly List<StageDifficultyType> _stage_difficulty = new List<StageDifficultyType>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stage_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<StageDifficultyType> stage_difficulty
    {
      get { return _stage_difficulty; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
