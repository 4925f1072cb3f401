/*
 * Places a tag above the lobby super evolution object during the LOBBY_EVOLVE tutorial step and
 * routes its clicks to the lobby scene. LobbySuperEvolution creates the tag from a prefab under
 * the dynamic UI root, moves it every frame to follow its own screen position, and wires the tag's
 * select callback to LobbyScene.OnBtnSuperEvolution. LobbySuperEvolutionTag shows its "New" mark
 * and accepts clicks only after the unlock substage has been cleared on normal difficulty.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class LobbySuperEvolution : MonoBehaviour
{
	GameObject mTagUI;
	LobbyScene mLobbyScene;
	LobbySuperEvolutionTag mLobbySuperEvolutionTag;
	/// <summary>
	/// Must be set before the tag is clicked; without it the select callback does nothing but still
	/// returns true.
	/// </summary>
	public LobbyScene CurrLobbyScene { set { mLobbyScene = value; } }

	void Start()
	{
		CreateTag();
	}

	void OnDestroy()
	{
	}

	// Update is called once per frame
	void Update()
	{
		Vector2 targetPos = this.WorldToScreen(transform.position);

		if(mTagUI != null)
		{
			Vector2 tagUIPos = targetPos;
			// Keeps the tag 100 units above the object's screen position.
			tagUIPos.y += 100;
			tagUIPos.x += 0;
			mTagUI.transform.localPosition = tagUIPos;
		}
	}

	void CreateTag()
	{
		//푸니마 차이나 번호인 경우 태그 활성화를 노출하지 않는다
		if(ChinaManager.IsAlvaRaBanhao)
			return;

		// The tag exists only in this tutorial step; otherwise mLobbySuperEvolutionTag stays null
		// and Refresh does nothing.
		if(TutorialManager.instance.CurrTutorialStep == TutorialStep.LOBBY_EVOLVE)
		{
			if(mTagUI == null)
			{
				GameObject prefabTagUI = ResourceManager.instance.Load("UI/Lobby/SuperEvolution/LobbySuperEvolutionTag") as GameObject;
				if(prefabTagUI != null)
				{
					Transform parent = GlobalGOHolder.UIDynamic.transform;
					mTagUI = parent.gameObject.AddChild(prefabTagUI);
				}
			}
			mLobbySuperEvolutionTag = mTagUI.GetComponent<LobbySuperEvolutionTag>();
			mLobbySuperEvolutionTag.SetOnBtnSelect = delegate()
				{
					if(mLobbyScene != null)
						mLobbyScene.OnBtnSuperEvolution();
					return true;
				};
		}
	}

	public void Refresh()
	{
		if(mLobbySuperEvolutionTag == null)
			return;
		mLobbySuperEvolutionTag.Refresh();
	}
}
public class LobbySuperEvolutionTag : MonoBehaviour
{
	public delegate bool OnDeleBtnSelect();

	/// <summary>
	/// Default delegate, so OnBtnClick can invoke it without a null check.
	/// </summary>
	public OnDeleBtnSelect SetOnBtnSelect = delegate()
	{
		return false;
	};

	public bool TouchEnable
	{
		get { return TutorialManager.instance.CurrTutorialStep == TutorialStep.LOBBY_EVOLVE; }
	}

	void Start()
	{
		this.SetBtnHandlerForSelf("OnBtnClick");
		Refresh();
	}

	void Update()
	{
	}

	bool IsSuperEvolutionMinStageCleared()
	{
		uint uidSubstage = GameDataManager.GetSetting("super.evolution.unlock.condition").v_uid;
		// A uid of 0 means no unlock substage is set, which is treated as locked.
		if(uidSubstage == 0)
			return false;

		StageDifficultyType difficulty = StageDifficultyType.NORMAL;
		GameDataManager.StageLinkItem stageLinkItem = GameDataManager.instance.GetStageLinkItem(uidSubstage, difficulty);
		if(stageLinkItem == null)
			return false;

		uint clearCount = stageLinkItem.GetClearCount();

		if(clearCount == 0)
			return false;

		return true;
	}

	public void Refresh()
	{
		Transform trNew = this.transform.Find("New");
		if(trNew == null)
			return;

		if(IsSuperEvolutionMinStageCleared())
		{
			List<Protocol.MsgUserMonster> superEvolutionCandidateMonsters = UserDataManager.instance.GetSuperEvolutionCandidateMonsters();
			bool bExistMonsterForEvolution = superEvolutionCandidateMonsters.Count > 0;

			bool bNotShowCookingTutorial = !SettingDataManager.instance.ShowTutorialSuperEvolution;	// 슈퍼진화용 대사 출력 타이밍이 생략됐을 경우 활성화시켜야 하는 변수

			long date = UserDataManager.instance.GetEndDateTimeSuperStoneCombining();
			// True when the recorded end time has passed while a craft still counts as running, so
			// a finished craft waits to be collected.
			bool bOutOfDate = date < GameTime.ServerUtcNow && UserDataManager.instance.IsCombiningAnyStone();

			// new태그
			bool bNew = bExistMonsterForEvolution || bNotShowCookingTutorial ? 
						true : bOutOfDate;

			NGUITools.SetActive(trNew.gameObject, bNew);
		}
		else
		{
			NGUITools.SetActive(trNew.gameObject, false);
		}
	}

	void OnBtnClick()
	{
		if(!TouchEnable)
			return;

		uint uidSubstage = GameDataManager.GetSetting("super.evolution.unlock.condition").v_uid;
		if(uidSubstage == 0)
			return;

		StageDifficultyType difficulty = StageDifficultyType.NORMAL;
		GameDataManager.StageLinkItem stageLinkItem = GameDataManager.instance.GetStageLinkItem(uidSubstage, difficulty);
		if(stageLinkItem == null)
			return;

		uint clearCount = stageLinkItem.GetClearCount();

		// Explains the lock with a toast naming the difficulty, stage and substage to clear, and
		// ignores the click.
		if(clearCount == 0)
		{
			MsgSubStage substage = GameDataManager.instance.GetSubStage(uidSubstage);
			if(substage != null)
			{
				MsgStage stage = GameDataManager.instance.GetStage(substage.stage);
				if(stage != null)
				{
					string restrict = string.Format(StringTable.Get("ustr.dlg.dungeon.unlock.condition"),
							StringTable.GetFromDifficuly(difficulty),
							StringTable.Get(stage.name),
							StringTable.Get(substage.name));
					Toast.Show(restrict, Toast.ToastTimeType.Normal);
				}
			}

			return;
		}

		SetOnBtnSelect();
	}
}
