using ProtoBuf;

namespace Protocol
{
    /// <summary>
    /// EPT_None, at 0, means no slot. EPT_ALL, at 4, stands for every part rather than a single
    /// slot.
    /// </summary>
    [ProtoContract(Name="EquipPartType")]
    public enum EquipPartType
    {
        [ProtoEnum( Name = "EPT_None", Value = 0 )]
        EPT_None = 0,
        [ProtoEnum( Name = "EPT_Artifact", Value = 1 )]
        EPT_Artifact = 1,
        [ProtoEnum( Name = "EPT_Magicstone", Value = 2 )]
        EPT_Magicstone = 2,
        [ProtoEnum( Name = "EPT_Essence", Value = 3 )]
        EPT_Essence = 3,
        /// <summary>
        /// Like EET_End, this follows the last real part, so a new part would need it moved.
        /// </summary>
        [ProtoEnum( Name = "EPT_ALL", Value = 4 )]
        EPT_ALL = 4,
        // the three parts in the monster's equip slots 1 to 3, under the inventory's names
        EP_WEAPON = EPT_Artifact,
        EP_SHOES = EPT_Magicstone,
        EP_ARMOR = EPT_Essence,
    }
}
