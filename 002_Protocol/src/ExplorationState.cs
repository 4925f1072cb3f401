using ProtoBuf;

namespace Protocol
{
    /// <summary>
    /// Lock is 1 and is the initial value, but protobuf-net defaults an unset field to 0.
    /// </summary>
    [ProtoContract( Name = "ExplorationState" )]
    public enum ExplorationState
    {
        /// <summary>
        /// This covers locked explorations and also ones cancelled or fully cleared.
        /// </summary>
        [ProtoEnum( Name = "Lock", Value = 1 )]
        Lock = 1, // 잠겨있는 탐사, 취소나 클리어 완료 상태. 일단 초기값을 이렇게 둔다.
        [ProtoEnum( Name = "Ready", Value = 2 )]
        Ready = 2 // 실행하면 바로 실행할 수 있는 상태
        ,
        [ProtoEnum( Name = "Exploring", Value = 3 )]
        Exploring = 3 // 탐사 진행중
        ,
        [ProtoEnum( Name = "Done", Value = 4 )]
        Done = 4,

        // The states ExplorationExtension.GetExplorationState gives an area of the exploration list.
        /// <summary>Open and not being explored: the area offers to explore.</summary>
        [ProtoEnum( Name = "EXPLORE", Value = 5 )]
        EXPLORE = 5,
        /// <summary>The area's opening stage is not cleared yet.</summary>
        [ProtoEnum( Name = "NOT_OPEN", Value = 6 )]
        NOT_OPEN = 6,
        [ProtoEnum( Name = "EXPLORING", Value = 7 )]
        EXPLORING = 7,
        /// <summary>The exploration is done and its rewards wait.</summary>
        [ProtoEnum( Name = "EXPLORATION_COMPLETE_REWARD", Value = 8 )]
        EXPLORATION_COMPLETE_REWARD = 8,

        // The same states under the names the list's cell and the ready dialog use.
        SEARCH = EXPLORE,
        NOT_EXPLORATION = EXPLORE,
        ALREADY_EXPLORATION_REWARD = EXPLORE,
        CANNOT_ENTER = NOT_OPEN,
        WALKING = EXPLORING,
        STILL_EXPLORING = EXPLORING,
        COMPLETION_REWARD = EXPLORATION_COMPLETE_REWARD,
        AVAIABLE_TO_RECEIVE = EXPLORATION_COMPLETE_REWARD,
    }
}
