using Protocol;

namespace TelnezoRpg
{
	/// <summary>
	/// What the next or current battle is: its stage, type and difficulty, and the friend dungeon it is fought in.
	/// </summary>
	public class BattleDataManager
	{
		private static BattleDataManager sInstance;

		public static BattleDataManager instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new BattleDataManager();
				}
				return sInstance;
			}
		}

		public BattleStageInfo CurrBattleStageInfo { get; private set; }

		public BattleDataManager()
		{
			CurrBattleStageInfo = new BattleStageInfo();
		}

		public BattleType CurrBattleType
		{
			get { return CurrBattleStageInfo.CurrBattleType; }
		}

		public StageDifficultyType StageDifficulty { get; set; }

		public uint FriendDungeonId { get; set; }

		public FriendDungeonType Friend_Dungeon_type { get; set; }

		public ulong FindUserId { get; set; }
	}
}
