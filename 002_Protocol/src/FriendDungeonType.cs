/*
 * Marks a friend dungeon as none (0), a user's (1) or a GM's (2), serialized as that number.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract( Name = "FriendDungeonType" )]
    public enum FriendDungeonType
    {
        [ProtoEnum( Name = "FDT_None", Value = 0 )]
        FDT_None = 0,
        [ProtoEnum( Name = "FDT_User", Value = 1 )]
        FDT_User = 1,
        [ProtoEnum( Name = "FDT_Gm", Value = 2 )]
        FDT_Gm = 2,
    }
}
