/*
 * Lists why equipment is gained or spent, serialized by protobuf-net as each member's number. Get
 * causes use 1 to 4 and Use causes use 6 and 20 to 22. The values 0, 5 and 7 to 19 name no member.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract(Name="EquipChangeCause")]
    public enum EquipChangeCause
    {
        [ProtoEnum( Name = "ECC_Get_Buy_In_Shop", Value=1 )]
        ECC_Get_Buy_In_Shop = 1,
        [ProtoEnum( Name = "ECC_Get_Buy_In_Joje_Shop", Value=2 )]
        ECC_Get_Buy_In_Joje_Shop = 2,
        [ProtoEnum( Name = "ECC_Get_Gift", Value=3 )]
        ECC_Get_Gift = 3,
        [ProtoEnum( Name = "ECC_Get_Make_Equip", Value=4)]
        ECC_Get_Make_Equip = 4,
        
        [ProtoEnum( Name = "ECC_Use_Destroy_Monster", Value = 6 )]
        ECC_Use_Destroy_Monster = 6,

        [ProtoEnum( Name = "ECC_Use_Overwrite_Rune", Value = 20 )]
        ECC_Use_Overwrite_Rune = 20,
        [ProtoEnum( Name = "ECC_Use_Upgrade_Material",Value = 21 )]
        ECC_Use_Upgrade_Material = 21,
        [ProtoEnum( Name = "ECC_Use_Sell_Equip", Value = 22 )]
        ECC_Use_Sell_Equip = 22,

    }
}
