/*
 * Names monster storage extension steps for protobuf: the user inventory and three extended
 * storages, each with a 200 and a 300 variant.
 */
using ProtoBuf;

namespace Protocol
{
    [ProtoContract( Name = "ExtendMonsterStorageType" )]
    public enum ExtendMonsterStorageType
    {
        /// <summary>
        /// Values run 0 to 7 in pairs, so value / 2 gives the storage, with 0 for the inventory,
        /// and value % 2 gives 0 for 200 and 1 for 300. For example, 5 is storage 2, variant 300.
        /// </summary>
        [ProtoEnum( Name = "EMST_USER_INVEN_200", Value = 0 )]
        EMST_USER_INVEN_200 = 0,
        [ProtoEnum( Name = "EMST_USER_INVEN_300", Value = 1 )]
        EMST_USER_INVEN_300 = 1 ,

        [ProtoEnum( Name = "EMST_EXTEND_STORAGE_1_200", Value = 2 )]
        EMST_EXTEND_STORAGE_1_200 = 2,
        [ProtoEnum( Name = "EMST_EXTEND_STORAGE_1_300", Value = 3 )]
        EMST_EXTEND_STORAGE_1_300 = 3,

        [ProtoEnum( Name = "EMST_EXTEND_STORAGE_2_200", Value = 4 )]
        EMST_EXTEND_STORAGE_2_200 = 4,
        [ProtoEnum( Name = "EMST_EXTEND_STORAGE_2_300", Value = 5 )]
        EMST_EXTEND_STORAGE_2_300 = 5,

        [ProtoEnum( Name = "EMST_EXTEND_STORAGE_3_200", Value = 6 )]
        EMST_EXTEND_STORAGE_3_200 = 6,
        [ProtoEnum( Name = "EMST_EXTEND_STORAGE_3_300", Value = 7 )]
        EMST_EXTEND_STORAGE_3_300 = 7,
    }
}
