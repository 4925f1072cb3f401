/*
 * Tracks a friendship as requested (0), made (1) or awaiting a response (2) over protobuf. An
 * unset field of this type holds 0, which is FS_Requested.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract( Name = "FriendState" )]
    public enum FriendState
    {
        [ProtoEnum( Name = "FS_Requested", Value = 0 )]
        FS_Requested = 0,
        [ProtoEnum( Name = "FS_MakeFriend", Value = 1 )]
        FS_MakeFriend = 1,
        [ProtoEnum( Name = "FS_WaitToResponse", Value = 2 )]
        FS_WaitToResponse = 2,
    }
}
