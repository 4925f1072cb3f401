/*
 * Grades equipment rarity in bands of hundreds: 100s for normal, 200s for rare, 300s for the
 * special names, 900 for the exp stone, and 0 for none.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract(Name="EquipRareType")]
    public enum EquipRareType
    {
        [ProtoEnum( Name = "ERT_None", Value = 0 )]
        ERT_None = 0,
        /// <summary>
        /// Within a band the last two digits step the tier, so ERT_Rare4 is 204, and value / 100
        /// gives 2 for every rare member.
        /// </summary>
        [ProtoEnum( Name = "ERT_Normal", Value = 100 )]
        ERT_Normal = 100,
        [ProtoEnum( Name = "ERT_Normal1", Value = 101 )]
        ERT_Normal1 = 101,

        [ProtoEnum( Name = "ERT_Rare", Value = 200 )]
        ERT_Rare = 200,
        [ProtoEnum( Name = "ERT_Rare1", Value = 201 )]
        ERT_Rare1 = 201,
        [ProtoEnum( Name = "ERT_Rare2", Value = 202 )]
        ERT_Rare2 = 202,
        [ProtoEnum( Name = "ERT_Rare3", Value = 203 )]
        ERT_Rare3 = 203,
        [ProtoEnum( Name = "ERT_Rare4", Value = 204 )]
        ERT_Rare4 = 204,
        [ProtoEnum( Name = "ERT_Rare5", Value = 205 )]
        ERT_Rare5 = 205,
        [ProtoEnum( Name = "ERT_Rare6", Value = 206 )]
        ERT_Rare6 = 206,

        [ProtoEnum( Name = "ERT_Speical", Value = 300 )]
        ERT_Speical = 300,
        [ProtoEnum( Name = "ERT_Speical1", Value = 301 )]
        ERT_Speical1 = 301,

        /// <summary>
        /// 900 sits far above the other bands, so a check such as value &gt;= 300 catches it
        /// together with the special band.
        /// </summary>
        [ProtoEnum( Name = "ERT_EXP_STONE", Value = 900 )]
        ERT_EXP_STONE = 900,
    }
}
