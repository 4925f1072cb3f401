/*
 * Starts a battle once patching and login complete: it adds a BattleManager and a BattleTimeScale
 * to this object if they are missing, then starts the battle. In test mode, a successful
 * battle-start response also loads the scene. On teardown it pauses the main object's time scale
 * and releases the monster icon textures.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class BattleScene : BaseScene {

	[System.Serializable]
	public class TestBattleStoryInfo {
		public int stageIdx = 1;
		public int subStageIdx = 1;
		public StageDifficultyType stageDifficulty = StageDifficultyType.SDT_EASY;
	}

	[System.Serializable]
	public class TestBattleDungeonInfo {
		public bool useStoryModeMonsterSlot = false;
		public DlgDungeon_Panel_Base.DungeonType dungeonType = DlgDungeon_Panel_Base.DungeonType.Magic;
		public int selectedSubStageIdx = 1;
	}

	public enum TestBattleType {
		Story,
		Dungeon,
	}

	public TestBattleType testBattleType = TestBattleType.Story;
	public TestBattleStoryInfo testBattleStoryInfo = new TestBattleStoryInfo();
	public TestBattleDungeonInfo testBattleDungeonInfo = new TestBattleDungeonInfo();

	protected bool testMode = false;

	// Use this for initialization
	protected override void Awake () {
		// Scene names are assigned before base.Awake is called, and only for test runs.
		this.testMode = this.IsTestMode;
		if (this.testMode) {
			SceneManager.PrevScene = "SelectStageScene";
			SceneManager.CurrScene = "BattleScene";
		}
		base.Awake ();
	}

	public override void OnPreDestroy() {
		base.OnPreDestroy();
		GameObject mainGo = GlobalGOHolder.MainGameObject;
		if (mainGo != null) {
			BattleTimeScale bts = mainGo.GetComponent<BattleTimeScale>();
			if (bts != null) {
				bts.Pause = true;
			}
		}
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		BattleDataManager.instance.DestroyMonsterIconTex();
	}


	protected override void Start () {
		base.Start();
		LoginManager lm = MonoBehaviourSingleton<LoginManager>.instance;
		// The callback ignores its success flag and loads the scene either way.
		lm.SetOnLoginCompleted = (bool ok) => {
			loadScene ();
		};
		lm.PatchAndLogin();
	}

	private void loadScene() {
		// Components are added only when missing, so a second call reuses them, but each call
		// starts the battle again.
		BattleManager bm = GetComponent<BattleManager>();
		if (bm == null) {
			bm = gameObject.AddComponent<BattleManager>();
		}
		if (GetComponent<BattleTimeScale>() == null) {
			gameObject.AddComponent<BattleTimeScale>();
		}
		bm.StartBattle();
	}

	public void OnPacketRspBattleStart(Clover.HttpResponseCode httpCode, Result resCode, RspBattleStart rspBattleStart) {
		// Outside test mode this handler does nothing.
		if (!testMode) return;
		if (Clover.Check.IsRspOk(httpCode, resCode)) {
			loadScene();
		}
	}

}
