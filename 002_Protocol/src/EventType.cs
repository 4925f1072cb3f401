/*
 * Tags an event as recommend, gift, GM dungeon or notice, sent over protobuf as 1 to 4, with no
 * member at 0.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract(Name="EventType")]
    public enum EventType
    {
        [ProtoEnum( Name = "ET_Recommend", Value = 1 )]
        ET_Recommend = 1,
        [ProtoEnum( Name = "ET_Gift", Value = 2 )]
        ET_Gift = 2,
        [ProtoEnum( Name = "ET_GmDungeon", Value = 3 )]
        ET_GmDungeon = 3,
        [ProtoEnum( Name = "ET_Notice", Value = 4 )]
        ET_Notice = 4,
    }
}
