using Protocol;
using TelnezoRpg;

/// <summary>
/// A summon that can be done now, with the table monsters it makes and takes.
/// </summary>
public class SummonableListItem
{
	public MsgSummon Summon { get; private set; }
	public MsgMonster ResultMonster { get; private set; }
	public MsgMonster LeftMonster { get; private set; }
	public MsgMonster RightMonster { get; private set; }

	/// <summary>The user's monsters that can be the summon's left material.</summary>
	public SummonResourceMonster LeftResourceMonster { get { return new SummonResourceMonster(LeftMonster); } }

	/// <summary>The user's monsters that can be the summon's right material.</summary>
	public SummonResourceMonster RightResourceMonster { get { return new SummonResourceMonster(RightMonster); } }

	public SummonableListItem(MsgSummon summon)
	{
		Summon = summon;
		ResultMonster = GameDataManager.instance.GetMonster(summon.result_monster, true);
		LeftMonster = GameDataManager.instance.GetMonster(summon.left_monster, true);
		RightMonster = GameDataManager.instance.GetMonster(summon.right_monster, true);
	}
}
