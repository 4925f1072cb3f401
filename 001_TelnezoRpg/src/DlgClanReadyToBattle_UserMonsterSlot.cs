using System.Collections.Generic;
using Protocol;

/// <summary>
/// The clan battle's slot manager: besides the teams it keeps each picked monster's place in the
/// list of all its slots (team index * 4 + slot index).
/// </summary>
public class DlgClanReadyToBattle_UserMonsterSlot : DlgBaseReadyToBattle_UserMonsterSlot
{
	private readonly Dictionary<ulong, int> mSlotMapper = new Dictionary<ulong, int>();

	public void UpdateSlotMapper(MsgUserMonster um, int slotIdx)
	{
		mSlotMapper[um.id] = slotIdx;
	}

	public void RemoveSlotMapper(MsgUserMonster um)
	{
		mSlotMapper.Remove(um.id);
	}
}
