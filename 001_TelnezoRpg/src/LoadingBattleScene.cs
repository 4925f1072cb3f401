using UnityEngine;
using TelnezoRpg;

public class LoadingBattleScene : BaseScene
{
	private bool isLevelLoadRequested = false;

	protected override void Awake()
	{
		base.Awake();

		// This list is local and is not used after Awake.
		string[] atlas = new string[] {
			"Base",
			"Stage",
			"Stage.Forest",
			"Battle",
			"Item",
			"Item.Box",
			"Item.Coin",
			"Item.Crystal",
			"UI.Monster",
			"UI.Item",
			"Char",
			"Monster",
			"Monster._Attack", 					// 공격 관련 이펙트
			"Monster._Etc", 						// 공용 몬스터 이펙트
			"Monster.Batgii.Base", 				// 패배트기
			"Monster.Batgii", 					// 패배트기
			"Monster.Batmus", 					// 박쥐고기
			"Monster.Ultrabat", 				// 울트라배트
			"Monster.Treepang.Base", 			// 포레스트
			"Monster.Treepang", 					// 포레스트
			"Monster.Broccoli", 					// 브로꼬마
			"Monster.Candla.Base", 				// 캔들라
			"Monster.Candla", 					// 캔들라
			"Monster.Cham.Base", 				// 참두부
			"Monster.Cham", 						// 참두부
			"Monster.Riboni", 					// 리본봉
			"Monster.Inferno", 					// 지옥염마
			"Monster.Yajaro.Base", 			// 야자로
			"Monster.Yajaemon", 					// 야자에몽
			"Monster.Yajamaru", 					// 야자마루
			"Monster.Yajaro" 					// 야자로
		};
	}


	protected override void Start()
	{
		base.Start();
		InitCompleted();
	}

	protected override void Update()
	{
		// Checked every frame; once preloading reports done, LoadLevel is called only once
		// while this scene is still running.
		if (isLevelLoadRequested)
			return;
		if (true == ResourceManager.instance.GetIsPreloadingCompleted())
		{
			isLevelLoadRequested = true;
			CloverLog.Log(SceneManager.CurrScene);
			ResourceManager.instance.LoadLevel(SceneManager.CurrScene);
		}
		else
		{
			float percentage = ResourceManager.instance.GetPreloadingProgress();
			// Preloading progress is a percentage, so it is divided by 100 for the 0 to 1 fill
			// range.
			GameObject.Find("LoadingProgress").transform.Find("Gauge").GetComponent<UISprite>().fillAmount = percentage / 100.0f;
		}
	}
}
