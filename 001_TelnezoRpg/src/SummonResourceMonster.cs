using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// A material of a compound summon: the table monster it takes and the user's monsters of it (locked
/// ones too, the popup asks to unlock them).
/// </summary>
public class SummonResourceMonster
{
	public MsgMonster Monster { get; private set; }
	public List<MsgUserMonster> MonsterList { get; private set; }

	public SummonResourceMonster(MsgMonster monster)
	{
		Monster = monster;
		MonsterList = UserDataManager.instance.GetUserMonsterList(true).FindAll(x => monster != null && x.monster_uid == monster.uid);
	}
}
