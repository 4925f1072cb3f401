/*
 * Shows one quest row. SetData looks up the quest's definition and the user's progress on it, then
 * fills the labels and reward icon and picks which of the clear mark, reward button and shortcut
 * button shows. Awake caches the child widgets, so it must run before SetData. The owner assigns
 * SetOnReward and SetOnDirect before any tap, because the handlers call them without a null check.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// One mission (or festival quest) of a list: its description, progress and reward. A reached goal
/// offers the reward, a mission under way offers its shortcut, a taken reward shows the clear mark.
/// The arrow leads to the next mission of the row; the last mission of a chapter has its own frame.
/// </summary>
public class DlgMission_Item : MonoBehaviour
{
	public enum MissionType { Mission, Quest }

	public delegate void OnDeleReward(uint questUid);
	public OnDeleReward SetOnReward;
	public delegate void OnDeleDirect(MsgQuest quest);
	public OnDeleDirect SetOnDirect;

	private MsgQuest mQuest;

	private UILabel mLbDesc;
	private UILabel mLbCount;
	private UISprite mSpReward;
	private UILabel mLbReward;
	private GameObject mGoBtnReward;
	private GameObject mGoBtnDirect;
	private GameObject mGoClear;
	private GameObject mGoArrow;
	private GameObject mGoLastFrame;

	void Awake()
	{
		mLbDesc = transform.Find("TxtDesc").GetComponent<UILabel>();
		mLbCount = transform.Find("TxtCount").GetComponent<UILabel>();
		mSpReward = transform.Find("Reward/Icon").GetComponent<UISprite>();
		mLbReward = transform.Find("Reward/TxtAmount").GetComponent<UILabel>();
		mGoBtnReward = transform.Find("BtnReward").gameObject;
		mGoBtnDirect = transform.Find("BtnDirect").gameObject;
		mGoClear = transform.Find("Clear").gameObject;
		mGoArrow = transform.Find("Arrow").gameObject;
		mGoLastFrame = transform.Find("LastFrame").gameObject;
		this.SetBtnHandler("BtnReward", "OnBtnReward");
		this.SetBtnHandler("BtnDirect", "OnBtnDirect");
	}

	public void SetData(uint questUid, bool showArrow, bool isLast, MissionType type = MissionType.Mission)
	{
		mQuest = GameDataManager.instance.GetQuest(questUid);
		MsgUserQuest userQuest = UserDataManager.instance.GetUserQuest(questUid);

		mLbDesc.text = StringTable.Get(mQuest.desc);
		// A missing user quest counts as 0. Progress is clamped to the goal, so count 7 with goal
		// 5 reads "5/5".
		uint count = userQuest != null ? System.Math.Min(userQuest.count, mQuest.goal_count) : 0;
		mLbCount.text = string.Format("{0}/{1}", count, mQuest.goal_count);

		string prefabName = string.Empty, atlasName = string.Empty, spriteName = string.Empty, amountText = string.Empty;
		Vector3 scale = Vector3.one;
		RewardUIHelper helper = new RewardUIHelper();
		// The quest's reward fields are packed into a MsgReward so the helper can resolve its icon
		// and amount text. Only the sprite name and amount are used; the prefab, atlas and scale
		// it fills are ignored.
		helper.Set(new MsgReward { reward_type = (int)mQuest.reward_type, uid = mQuest.reward_val_uid, amount = mQuest.reward_val });
		helper.Fill(ref prefabName, ref atlasName, ref spriteName, ref amountText, ref scale);
		mSpReward.spriteName = spriteName;
		mLbReward.text = amountText;

		bool rewarded = userQuest != null && userQuest.rewarded;
		bool rewardable = userQuest != null && GameDataManager.instance.CheckQuestRewardable(userQuest);
		NGUITools.SetActive(mGoClear, rewarded);
		NGUITools.SetActive(mGoBtnReward, rewardable);
		// The shortcut shows only for a started quest that has no reward to take or already taken,
		// and whose definition has shortcut set.
		NGUITools.SetActive(mGoBtnDirect, userQuest != null && !rewarded && !rewardable && mQuest.shortcut);
		// Quest-type rows never show the arrow, whatever showArrow says.
		NGUITools.SetActive(mGoArrow, showArrow && type == MissionType.Mission);
		NGUITools.SetActive(mGoLastFrame, isLast);
	}

	void OnBtnReward()
	{
		// Only the uid goes out, while the shortcut handler gets the whole quest.
		SetOnReward(mQuest.uid);
	}

	void OnBtnDirect()
	{
		SetOnDirect(mQuest);
	}
}
