/*
 * Drives one reward row of the promise dialog: Awake caches the row's children and binds the
 * reward button, SetData loads the quest and draws its reward, and the owner then sets the button
 * state and completed mark through separate calls. A monster reward is drawn with a MonsterItem
 * and a name-with-element caption, any other reward with an atlas sprite and a goods-times-count
 * caption, and only one of the two stays active. Pressing the button sends a quest reward request
 * only while the UIButton component is enabled.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgPromise_Item : MonoBehaviour {
	/// <summary>
	/// Sprite names for the button background; BUTTON_DISABLE is also used for the in-progress
	/// look.
	/// </summary>
	const string BUTTON_DISABLE = "button_221";
	const string BUTTON_ENABLE = "button_216";

	private Transform mTrBtn;
	private Transform mTrCompleted;
	private UILabel mLblTitle;
	private UILabel mLblDesc;
	private UILabel mLblBtn;
	private UISprite mSpIcon;
	private UISprite mSpBtn;
	private UIButton mBtnReward;

	private MsgQuest mQuest;
	private MonsterItem mMonsterItem;

	public enum ButtonState
	{
		Disable,
		Enable,
		OnGoing
	}

	void Awake()
	{
		mTrBtn = transform.Find ("BtnReward");
		mTrCompleted = transform.Find ("Completed");
		mLblTitle = transform.Find("TxtCondition").GetComponent<UILabel>();
		mLblDesc = transform.Find("TxtDesc").GetComponent<UILabel>();
		mLblBtn = transform.Find("BtnReward/Txt").GetComponent<UILabel>();
		mSpIcon = transform.Find("Reward/Icon").GetComponent<UISprite>();
		mSpBtn = transform.Find("BtnReward/Bg").GetComponent<UISprite>();
		mBtnReward = transform.Find("BtnReward").GetComponent<UIButton>();
		mMonsterItem = transform.Find ("Reward/MonsterItem").GetComponent<MonsterItem>();

		this.SetBtnHandler("BtnReward", "OnBtnReward");
	}

	public void SetData(uint quest_uid)
	{
		mQuest = GameDataManager.instance.GetQuest(quest_uid);
		Refresh();
	}

	void Refresh()
	{
		UpdateReward();
	}

	//퀘스크 보상 갱신
	void UpdateReward()
	{
		string desc = string.Empty;

		if (mQuest.reward_type == MsgQuest.RewardType.USER_MONSTER)
		{
			MsgMonster monster = GameDataManager.instance.GetMonster(mQuest.reward_val);

			// The monster is previewed as a display-only record at level 1 and its born grade,
			// using the quest's weight type.
			MsgUserMonster userMonster = GameDataManager.instance.ConvertToDisplayMonster
			(
				monster, 
				1, 
				monster.born_grade, 
				mQuest.reward_val_monster_weight_type 
			);

			mMonsterItem.SetData(userMonster, false, false, false, true);

			desc = string.Format("{0}({1})", StringTable.Get(monster.name), StringHelper.ElementName(monster.element));
		}
		else
		{
			//아이콘 스프라이트 이미지
			string count = string.Empty;
			string rewardGoods = string.Empty;
			string fileName = string.Empty;
			// Default atlas; Fill takes it by ref and may replace it along with the sprite name.
			string atlasName = "UIAtlas/_common";
			string spriteName = string.Empty;
			Vector3 vecIconScale = Vector3.one;

			RewardUIHelper rh = new RewardUIHelper();
			rh.Set(mQuest);
			rh.Fill(ref fileName, ref atlasName, ref spriteName, ref count, ref vecIconScale, ref rewardGoods);

			mSpIcon.atlas = MonoBehaviourSingleton<ResourceManager>.instance.LoadUIAtlas(atlasName);
			mSpIcon.spriteName = spriteName;
			// MakePixelPerfect resizes the sprite to its native size, so the icon's size comes
			// from the atlas.
			mSpIcon.MakePixelPerfect();

			desc = string.Format("{0} x {1}", rewardGoods, count);

		}

		mLblTitle.text = StringTable.Get(mQuest.desc); 
		mLblDesc.text = desc;

		NGUITools.SetActive(mMonsterItem.gameObject, mQuest.reward_type == MsgQuest.RewardType.USER_MONSTER );
		NGUITools.SetActive(mSpIcon.gameObject, mQuest.reward_type != MsgQuest.RewardType.USER_MONSTER );
	}

	//퀘스트 상태에 따라 보상받기 버튼 상태 갱신
	public void UpdateBtnState(ButtonState bs)
	{
		// Disable changes neither the label nor the sprite and only hides the whole button;
		// OnGoing keeps the button visible but turns the UIButton component off.
		if(bs == ButtonState.OnGoing)
		{
			mLblBtn.text = StringTable.Get("ustr.quest.btn.ongoing");
			mSpBtn.spriteName = BUTTON_DISABLE;
			mBtnReward.enabled = false;
		}
		else if(bs == ButtonState.Enable)
		{
			mLblBtn.text = StringTable.Get("ustr.monsterdictionary.collection.rewards");
			mSpBtn.spriteName = BUTTON_ENABLE;
			mBtnReward.enabled = true;
		}

		NGUITools.SetActive (mTrBtn.gameObject, bs != ButtonState.Disable);
	}

	//보상 "받기 완료"text 표시 갱신
	public void UpdateCompleted(bool b)
	{
		NGUITools.SetActive (mTrCompleted.gameObject, b);
	}

	//"보상받기" 버튼 클릭
	void OnBtnReward()
	{
		// The click handler is bound in Awake whatever the state, so this check on the component's
		// enabled flag is what stops requests for in-progress quests.
		if (mBtnReward.enabled == false)
		{
			return;
		}
		QuestHelper.RequestQuestReward(mQuest.uid);
	}
}
