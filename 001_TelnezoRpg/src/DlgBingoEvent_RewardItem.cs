/*
 * Displays one reward slot of the bingo dialog: the milestone title, the normal reward's name and
 * amount, an optional special-reward icon and count, and visuals for claimed, claimable and
 * completed milestones. Awake caches the labels and effect objects and hides the Done, effect and
 * special-reward objects. SetData then fills the texts and calls Refresh, which derives each state
 * from UserDataManager's rewardable_idx and complete_bingo_count. Clicks reach the owning dialog
 * through OnBtnClick with the slot's zero-based index.
 */
using System;
using UnityEngine;

public class DlgBingoEvent_RewardItem : MonoBehaviour
{
	// BINGO 완료 횟수에 따른 Text
	private UILabel mLbRewardTitle;

	// 보상 명
	private UILabel mLbRewardName;

	// 보상 수량
	private UILabel mLbRewardAmount;

	// CoinTexture
	private UITexture mTexCoin;

	// SpecialReward GameObject
	private Transform mTrSpecialReward;

	// 보상 UISprite
	private UISprite mSpSpecialReward;

	// 보상 UILabe
	private UILabel mLbSpecialRewardAmount;

	// 보상을 받았을 때 붙는 Done
	private Transform mTrDone;

	// 효과 Round, Twinkle
	private Transform mTrEffectRound;
	private Transform mTrEffectTwinkle;

	// 보상 받기 버튼 UIButton
	private UIButton mBtnReceive;

	// Button Index
	private uint mButtonIndex;

	// 보상
	private Protocol.MsgReward mReward;
	private Protocol.MsgReward mSpecialReward;

	public delegate void DelegateBtnClick(uint rewardIndex);
	/// <summary>
	/// It starts as an empty delegate so it can be invoked before the dialog assigns its handler.
	/// </summary>
	public DelegateBtnClick OnBtnClick = delegate(uint rewardIndex) { };

	private bool mActive; // 보상 받기가 가능한 상태

	private void Awake()
	{
		var tr = null as Transform;

		// The coin texture and twinkle effect are looked up under the parent, so they must be
		// siblings of this slot rather than its children.
		var parentTr = transform.parent;
		tr = parentTr.Find("CoinTexture");
		if(tr != null)
		{
			mTexCoin = tr.GetComponent<UITexture>();
		}

		mTrEffectTwinkle = parentTr.Find("EffectTwinkle");
		if(mTrEffectTwinkle != null)
		{
			NGUITools.SetActive(mTrEffectTwinkle.gameObject, false);
		}

		tr = transform.Find("Button/Top/TitleLabel");
		if(tr != null)
		{
			mLbRewardTitle = tr.GetComponent<UILabel>();
		}
		tr = transform.Find("Button/Bottom/RewardLabel");
		if(tr != null)
		{
			mLbRewardName = tr.GetComponent<UILabel>();
		}

		tr = transform.Find("Button/Bottom/CountLabel");
		if(tr != null)
		{
			mLbRewardAmount = tr.GetComponent<UILabel>();
		}

		tr = transform.Find("Button");
		if(tr != null)
		{
			mBtnReceive = tr.GetComponent<UIButton>();
		}

		mTrDone = transform.Find("Button/Done");
		if(mTrDone != null)
		{
			NGUITools.SetActive(mTrDone.gameObject, false);
		}

		mTrEffectRound = transform.Find("Button/EffectRound");
		if(mTrEffectRound != null)
		{
			NGUITools.SetActive(mTrEffectRound.gameObject, false);
		}

		mTrSpecialReward = transform.Find("SpecialReward");
		if(mTrSpecialReward != null)
		{
			tr = mTrSpecialReward.Find("Sprite");
			if(tr != null)
			{
				mSpSpecialReward = tr.GetComponent<UISprite>();
			}

			tr = mTrSpecialReward.Find("CountLabel");
			if(tr != null)
			{
				mLbSpecialRewardAmount = tr.GetComponent<UILabel>();
			}

			NGUITools.SetActive(mTrSpecialReward.gameObject, false);
		}

		this.SetBtnHandler("Button", "OnBtnReceive");
	}

	public void SetData(int buttonIndex, Protocol.MsgReward reward, Protocol.MsgReward specialReward)
	{
		// Titles are one-based, so slot 0 reads as completion 1.
		mLbRewardTitle.text = string.Format(TelnezoRpg.StringTable.Get("ustr.bingo.complete.times"), buttonIndex + 1);

		mButtonIndex = Convert.ToUInt32(buttonIndex);
		mReward = reward;
		mSpecialReward = specialReward;

		string prefabName = string.Empty;
		string atlasName = string.Empty;
		string spriteName = string.Empty;
		string iconText = string.Empty;
		Vector3 localScale = Vector3.one;
		string itemName = string.Empty;

		RewardUIHelper swHelper = new RewardUIHelper();
		swHelper.Set(mReward);
		swHelper.Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref localScale, ref itemName);

		if(mLbRewardName != null)
		{
			mLbRewardName.text = itemName;
		}

		if(mLbRewardAmount != null)
		{
			mLbRewardAmount.text = iconText;
		}

		// The special-reward block is visible exactly when a special reward exists.
		NGUITools.SetActive(mTrSpecialReward.gameObject, mSpecialReward != null);

		if(mSpecialReward != null)
		{
			// Fill writes through refs, so the locals are reset before the second call so that
			// values from the normal reward do not carry over. This overload leaves itemName out.
			prefabName = string.Empty;
			atlasName = string.Empty;
			spriteName = string.Empty;
			iconText = string.Empty;
			localScale = Vector3.one;

			swHelper = new RewardUIHelper();
			swHelper.Set(mSpecialReward);
			swHelper.Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref localScale);

			// Icon
			if(mSpSpecialReward != null)
			{
				mSpSpecialReward.atlas = TelnezoRpg.ResourceManager.instance.LoadUIAtlas(atlasName);
				mSpSpecialReward.spriteName = spriteName;
				mSpSpecialReward.MakePixelPerfect();
				mSpSpecialReward.transform.localScale = localScale;
			}

			// Text
			if(mLbSpecialRewardAmount != null)
			{
				mLbSpecialRewardAmount.text = iconText;
			}
		}

		Refresh();
	}

	public void Refresh()
	{
		var bingoEventData = TelnezoRpg.UserDataManager.instance.UserBingoEventData;
		if(bingoEventData != null)
		{
			// CoinTexture
			mTexCoin.color = mButtonIndex < bingoEventData.rewardable_idx ? Color.gray : Color.white;

			// The button is enabled only for the next milestone, and only once that milestone is
			// completed. When every completed bingo is claimed, no slot is touchable.
			mBtnReceive.isTouchEnabled = (mButtonIndex == bingoEventData.rewardable_idx) ? (bingoEventData.rewardable_idx < bingoEventData.complete_bingo_count) : false;

			if(mButtonIndex < bingoEventData.complete_bingo_count)
			{
				if(mTrDone != null)
				{
					NGUITools.SetActive(mTrDone.gameObject, mButtonIndex < bingoEventData.rewardable_idx);
				}
				if(mTrEffectRound != null)
				{
					NGUITools.SetActive(mTrEffectRound.gameObject, mButtonIndex == bingoEventData.rewardable_idx);
				}
				if(mTrEffectTwinkle != null)
				{
					NGUITools.SetActive(mTrEffectTwinkle.gameObject, mButtonIndex == bingoEventData.rewardable_idx);
				}
			}
		}
	}

	private void OnBtnReceive()
	{
		// The event check also happens here, so an ended event shows a toast instead of forwarding
		// the click.
		if(TelnezoRpg.UserDataManager.instance.IsBingoEventActive)
		{
			if(OnBtnClick != null)
			{
				OnBtnClick(mButtonIndex);
			}
		}
		else
		{
			Toast.Show(TelnezoRpg.StringTable.Get("ustr.festival.capture.seeyoulater"), Toast.ToastTimeType.Normal, false);
		}
	}
}
