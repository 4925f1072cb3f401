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

		/// <summary>The enemy clan's member the player is about to attack in a clan versus clan battle.</summary>
		public MsgUserCVCMember CVCEnemyMember { get; set; }

		public BattleType CurrBattleType
		{
			get { return CurrBattleStageInfo.CurrBattleType; }
		}

		/// <summary>True in the clan's battles: against the titan, the clan boss or another clan.</summary>
		public bool IsClan
		{
			get { return GameDataManager.IsClan(CurrBattleType); }
		}

		/// <summary>The damage meters of the battle being fought, new at each battle's start.</summary>
		public BattleEndReport BattleEndReport { get; set; } = new BattleEndReport();

		public bool IsLupinDungeon
		{
			get { return CurrBattleType == BattleType.Lupin_Battle; }
		}

		public bool IsCVC
		{
			get { return CurrBattleType == BattleType.CVC; }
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

		/// <summary>The link bonuses of the user's monsters that the server's start of the battle named.</summary>
		public System.Collections.Generic.List<MsgAvailableLinkBonus> LinkBonus { get; set; } = new System.Collections.Generic.List<MsgAvailableLinkBonus>();

		/// <summary>The stage's monsters the next battle is fought against.</summary>
		public System.Collections.Generic.List<MsgStageMonster> EnemyMonsters { get; } = new System.Collections.Generic.List<MsgStageMonster>();

		/// <summary>The user's monsters in the slot, in slot order; empty places and unknown ids are left out.</summary>
		public System.Collections.Generic.List<MsgUserMonster> GetSlotMonsters(MsgMonsterSlotData slot)
		{
			System.Collections.Generic.List<MsgUserMonster> list = new System.Collections.Generic.List<MsgUserMonster>();
			if (slot == null)
			{
				return list;
			}
			foreach (ulong id in new ulong[] { slot.slot_1, slot.slot_2, slot.slot_3, slot.slot_4, slot.slot_5 })
			{
				MsgUserMonster um = id == 0 ? null : UserDataManager.instance.GetUserMonsterById(id);
				if (um != null)
				{
					list.Add(um);
				}
			}
			return list;
		}

		/// <summary>The chosen stage: its type, sub stage, battles and boss, for the battle scene.</summary>
		public void SetStage(BattleType type, uint subStageUid, System.Collections.Generic.List<MsgStageBattle> battles, uint bossMonster)
		{
			CurrBattleStageInfo = new BattleStageInfo { CurrBattleType = type, SubStageUid = subStageUid, Battles = battles, BossMonster = bossMonster };
		}

		/// <summary>True from a battle start that the ready dialog leaves to the server's OK answer, until that answer.</summary>
		private bool mStartFollowsAnswer;

		/// <summary>
		/// The Lupin dungeon's battle that the start request asks for: the open season's stage at the
		/// user's boss level (from 1), one battle against its boss, fought by the slot's monsters.
		/// The server's OK answer moves on to it.
		/// </summary>
		public void SetLupinStage(MsgUserMonsterSlot slot)
		{
			MsgLupinDungeonSeason season = GameDataManager.instance.GetCurrLupinDungeonSeason();
			MsgLupinDungeonStage stage = season != null ? GameDataManager.instance.GetLupinDungeonStage(season.stage_uid) : null;
			MsgUserLupinDungeon user = UserDataManager.instance.UserLupinDungeon;
			if (stage == null || user == null)
			{
				return;
			}
			MsgLupinDungeonSubStage subStage = GameDataManager.instance.GetLupinDungeonSubStage(stage.substages[System.Math.Max(0, (int)user.cur_boss_level - 1)]);
			if (subStage == null)
			{
				return;
			}
			SetStage(BattleType.Lupin_Battle, subStage.uid, new System.Collections.Generic.List<MsgStageBattle> { new MsgStageBattle() }, subStage.boss_monster);
			foreach (ulong id in slot.monster_ids)
			{
				MsgUserMonster um = UserDataManager.instance.GetUserMonsterById(id);
				if (um != null)
				{
					CurrBattleStageInfo.OurMonsters.Add(um);
				}
			}
			FollowAnswer();
		}

		/// <summary>The battle start's answer decides: OnPacketRspBattleStart moves on to the battle.</summary>
		private void FollowAnswer()
		{
			mStartFollowsAnswer = true;
			Client.instance.RegisterPacketHandler(this);
		}

		/// <summary>
		/// The clan versus clan battle that the start request asks for: in each of its rounds, the
		/// slot's team of that round (its places in team order) against the enemy member's defence
		/// deck of that round as the ready dialog shows it. The server's OK answer moves on to it.
		/// </summary>
		public void SetCVCStage(ulong enemyUserId, MsgUserCVCMonsterSlot slot)
		{
			SetStage(BattleType.CVC, 0, new System.Collections.Generic.List<MsgStageBattle>(), 0);
			MsgCVCMemberSlotInfo enemy = UserDataManager.instance.EnemyCVCMemberSlotInfo;
			int rounds = GameDataConstants.ClanVsClanBattleRound.Value;
			int perTeam = DlgClanVersus_ReadyToBattle.SlotMonsterMaxCnt / rounds;
			for (int round = 1; round <= rounds; round++)
			{
				System.Collections.Generic.List<MsgUserMonster> ours = new System.Collections.Generic.List<MsgUserMonster>();
				for (int i = (round - 1) * perTeam; i < round * perTeam && i < slot.monster_ids.Count; i++)
				{
					MsgUserMonster um = UserDataManager.instance.GetUserMonsterById(slot.monster_ids[i]);
					if (um != null)
					{
						ours.Add(um);
					}
				}
				System.Collections.Generic.List<MsgUserMonster> enemies = new System.Collections.Generic.List<MsgUserMonster>();
				if (enemy != null && enemy.user_id == enemyUserId)
				{
					System.Collections.Generic.List<MsgArenaMonster> deck = UserDataManager.instance.GetArenaMonsterListFromCVCMonsterSlot(false, round, enemy.monster_slot, enemy.monsters, null);
					foreach (MsgArenaMonster am in deck.GetRange(0, System.Math.Min(perTeam, deck.Count)))
					{
						if (am != null)
						{
							enemies.Add(am.monster);
						}
					}
				}
				CurrBattleStageInfo.OurRoundTeams.Add(ours);
				CurrBattleStageInfo.EnemyRoundTeams.Add(enemies);
			}
			FollowAnswer();
		}

		/// <summary>The server's OK to a start that waits for it: the loading scene, then the battle.</summary>
		public void OnPacketRspBattleStart(Clover.HttpResponseCode httpCode, Result resCode, RspBattleStart rsp)
		{
			if (!mStartFollowsAnswer)
			{
				return;
			}
			mStartFollowsAnswer = false;
			if (Clover.Check.IsRspOk(httpCode, resCode))
			{
				LinkBonus = rsp.list_link_bonus;
				LoadingScene.SetNextScene(SceneName.BattleScene, false);
				SceneManager.switchScene(SceneManager.SceneLoading);
			}
		}

		public int WaveCount
		{
			get { return CurrBattleStageInfo.Battles.Count; }
		}

		/// <summary>
		/// Fills EnemyMonsters with the monsters of the stage's battle of that index (each of its
		/// group's monsters as many times as its amount), and the boss in the last one. False when
		/// the stage has no such battle.
		/// </summary>
		public bool LoadWave(int wave)
		{
			EnemyMonsters.Clear();
			if (wave < 0 || wave >= WaveCount)
			{
				return false;
			}
			MsgStageMonsterGroup group = GameDataManager.instance.GetStageMonsterGroup(CurrBattleStageInfo.Battles[wave].monster_group);
			if (group != null)
			{
				foreach (MsgUidAndAmount m in group.monsters)
				{
					MsgStageMonster sm = GameDataManager.instance.GetStageMonster(m.uid);
					for (uint i = 0; sm != null && i < System.Math.Max(1u, m.amount); i++)
					{
						EnemyMonsters.Add(sm);
					}
				}
			}
			MsgStageMonster boss = wave == WaveCount - 1 ? GameDataManager.instance.GetStageMonster(CurrBattleStageInfo.BossMonster, true) : null;
			if (boss != null)
			{
				EnemyMonsters.Add(boss);
			}
			return true;
		}
	}
}
