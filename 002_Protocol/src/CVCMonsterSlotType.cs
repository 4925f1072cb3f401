/*
 * Slot kinds for monsters as protobuf enum values 0 to 4, with 0 as the default member.
 */
namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CVCMonsterSlotType")]
  public enum CVCMonsterSlotType
  {
    /// <summary>
    /// Both 0 and 1 carry defence-style names but are separate numbers, so code matching one will
    /// not match the other.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Cvc_Monster_Slot_Type_Defense", Value=0)]
    Cvc_Monster_Slot_Type_Defense = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"SlotTypeCVCDefence", Value=1)]
    SlotTypeCVCDefence = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Cvc_Monster_Slot_Type_Of_1st", Value=2)]
    Cvc_Monster_Slot_Type_Of_1st = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Cvc_Monster_Slot_Type_Of_2nd", Value=3)]
    Cvc_Monster_Slot_Type_Of_2nd = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Cvc_Monster_Slot_Type_Of_3rd", Value=4)]
    Cvc_Monster_Slot_Type_Of_3rd = 4,
  }
}
