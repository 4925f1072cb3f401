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
        Done = 4
    }
}
