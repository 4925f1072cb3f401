/*
 * Numbers an equip's effect slots, with the main effect at 0 and three sub effects at 1 to 3.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract( Name = "EquipEffectType" )]
    public enum EquipEffectType
    {
        [ProtoEnum( Name = "EET_Main", Value = 0 )]
        EET_Main = 0,
        [ProtoEnum( Name = "EET_Sub1", Value = 1 )]
        EET_Sub1 = 1,
        [ProtoEnum( Name = "EET_Sub2", Value = 2 )]
        EET_Sub2 = 2,
        [ProtoEnum( Name = "EET_Sub3", Value = 3 )]
        EET_Sub3 = 3,
        /// <summary>
        /// EET_End is one past the last slot, so a loop from EET_Main while below EET_End visits 4
        /// slots.
        /// </summary>
        [ProtoEnum( Name = "EET_End", Value = 4 )]
        EET_End = 4,
    }
}
