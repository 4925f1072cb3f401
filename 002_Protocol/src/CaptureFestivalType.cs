/*
 * Festival stages as protobuf enum values, where several names are aliases that reuse the same
 * number.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CaptureFestivalType")]
  public enum CaptureFestivalType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
    NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"PREVIEW", Value=1)]
    PREVIEW = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ONGOING", Value=2)]
    ONGOING = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"FINALE", Value=3)]
    FINALE = 3,
    /// <summary>
    /// EVE, Eve, BOXES and Period take the value of PREVIEW (1) or ONGOING (2). A field holding 2
    /// therefore equals ONGOING, BOXES and Period at once, and values 4 and 5 have no name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EVE", Value=1)]
    EVE = PREVIEW,
    [global::ProtoBuf.ProtoEnum(Name=@"BOXES", Value=2)]
    BOXES = ONGOING,
    [global::ProtoBuf.ProtoEnum(Name=@"FINALE_END", Value=6)]
    FINALE_END = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"Period", Value=2)]
    Period = ONGOING,
    [global::ProtoBuf.ProtoEnum(Name=@"Eve", Value=1)]
    Eve = PREVIEW,
  }
}
