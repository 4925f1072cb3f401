using System.Collections.Generic;
using Protocol;

namespace TelnezoRpg
{
	/// <summary>
	/// The stage a battle is fought on: its sub stage, its battles (one wave of monsters each, from
	/// the stage's game data) and the boss that joins the last one.
	/// </summary>
	public class BattleStageInfo
	{
		public BattleType CurrBattleType { get; set; }

		public uint SubStageUid { get; set; }

		public List<MsgStageBattle> Battles { get; set; } = new List<MsgStageBattle>();

		/// <summary>The stage monster uid of the boss of the last battle (0 for none).</summary>
		public uint BossMonster { get; set; }

		/// <summary>The user's monsters that fight, when the battle names them all (the Lupin dungeon's slot).</summary>
		public List<MsgUserMonster> OurMonsters { get; } = new List<MsgUserMonster>();

		/// <summary>A clan versus clan battle's rounds, in order: our team and the enemy member's team of each.</summary>
		public List<List<MsgUserMonster>> OurRoundTeams { get; } = new List<List<MsgUserMonster>>();

		public List<List<MsgUserMonster>> EnemyRoundTeams { get; } = new List<List<MsgUserMonster>>();
	}
}
