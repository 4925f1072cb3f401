/*
 * Gives a currency change its direction over protobuf: 1 for a gain, 2 for a use, and no member
 * for 0.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract( Name = "CurrencyChangeType" )]
    public enum CurrencyChangeType
    {
        [ProtoEnum( Name = "CCT_Gain", Value = 1 )]
        CCT_Gain = 1,
        [ProtoEnum( Name = "CCT_Use", Value = 2 )]
        CCT_Use = 2,
    }
}
