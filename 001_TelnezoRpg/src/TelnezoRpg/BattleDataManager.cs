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

		/// <summary>True in the clan's battles: against the titan, the clan boss or another clan.</summary>
		public bool IsClan
		{
			get { return GameDataManager.IsClan(CurrBattleType); }
		}

		public bool IsLupinDungeon
		{
			get { return CurrBattleType == BattleType.Lupin_Battle; }
		}

		public StageDifficultyType StageDifficulty { get; set; }

		public uint FriendDungeonId { get; set; }

		public FriendDungeonType Friend_Dungeon_type { get; set; }

		public ulong FindUserId { get; set; }

		/// <summary>Whether the battle is one of the special guardian dungeons.</summary>
		public bool IsSpecialDungeon { get; set; }

		/// <summary>Icons per row (and rows) of the monster icon atlas.</summary>
		private const int MonsterIconGrid = 8;

		private UnityEngine.Texture2D mMonsterIconTex;

		/// <summary>The atlas of the monsters' icons, loaded once for the battle.</summary>
		public UnityEngine.Texture2D GetMonsterIconTex()
		{
			if (mMonsterIconTex == null)
			{
				mMonsterIconTex = ResourceManager.instance.Load("Texture/MonsterIconAtlas", typeof(UnityEngine.Texture2D)) as UnityEngine.Texture2D;
			}
			return mMonsterIconTex;
		}

		/// <summary>
		/// Where the icon of the monster whose resource is imgName sits in the atlas: icons follow
		/// the monster table's order, left to right and top to bottom.
		/// </summary>
		public UnityEngine.Rect GetMonsterIconRect(string imgName)
		{
			int index = GameDataManager.instance.GetMonsterIconIndex(imgName);
			float size = 1f / MonsterIconGrid;
			int col = index % MonsterIconGrid;
			int row = index / MonsterIconGrid;
			return new UnityEngine.Rect(col * size, 1f - (row + 1) * size, size, size);
		}

		public void DestroyMonsterIconTex()
		{
			if (mMonsterIconTex != null)
			{
				UnityEngine.Object.Destroy(mMonsterIconTex);
				mMonsterIconTex = null;
			}
		}

		/// <summary>The stage's monsters the next battle is fought against.</summary>
		public System.Collections.Generic.List<MsgStageMonster> EnemyMonsters { get; } = new System.Collections.Generic.List<MsgStageMonster>();
	}
}
