using Protocol;

namespace TelnezoRpg
{
	/// <summary>
	/// The stage a battle is fought on.
	/// </summary>
	public class BattleStageInfo
	{
		public BattleType CurrBattleType { get; set; }
	}
}
