/// <summary>The index of a team slot, as its slot data (MsgMonsterSlotData.index) holds it.</summary>
public enum MonsterSlotIndex
{
}
