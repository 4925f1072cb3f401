/*
 * Shows a running damage total as a previous and a current label and animates each change.
 * SetDamage and AddDamage move the old current value into the previous slot and can cap the new
 * value at the SetMaxDamage value. They then call Refresh, which counts both labels toward their
 * values, shakes the container and the previous label, and replays the colour and alpha tweens.
 * Each shake calls ResetPosition when it ends. Show sets visibility, vertical position and colours
 * by boss type, and needs the components that Awake finds.
 */
using System;
using UnityEngine;

public class DamageCumulativeAnimation : MonoBehaviour {
	public enum Type {
		GoldBoss,
		ClanBoss,
	};

	#region Inspector
	/// <summary>
	/// Duration in seconds shared by the count tweens and the shakes in Refresh.
	/// </summary>
	public float mAnimationTime = 1.0f;
	/// <summary>
	/// Each shake draws its x and y amplitudes separately from this range.
	/// </summary>
	public float mShakeLocalRandomRangeMin = 8;
	public float mShakeLocalRandomRangeMax = 12;
	#endregion

	bool mIsShow = false;
	public bool IsShow { get { return mIsShow; } }
	Type mType = Type.ClanBoss;

	long mMaxDamage = 9876543210;
	long mPrevDamage = 0;
	long mCurrDamage = 0;

	Vector3 mLocalPosPrevDamage = Vector3.zero;

	Transform mTrContainer;
	Transform mTrPrevDamage;
	Transform mTrCurrDamage;
	UILabel mLblPrevDamage;
	UILabel mLblCurrDamage;
	TweenColor mTcCurrDamage;
	TweenAlpha mTaPrevDamange;

	public void SetMaxDamage(long maxDamage) {
		mMaxDamage = maxDamage;
	}

	public void SetDamage(long currDamage, bool isApplyMaxDamage = false) {
		mPrevDamage = mCurrDamage;
		mCurrDamage = isApplyMaxDamage ? Math.Min(currDamage, mMaxDamage) : currDamage;
		Refresh();
	}

	/// <summary>
	/// Example with a max of 1000 and a current value of 800: AddDamage(300, true) gives 1000 and
	/// AddDamage(300) gives 1100, and 800 becomes the previous value either way.
	/// </summary>
	public void AddDamage(long damage, bool isApplyMaxDamage = false) {
		mPrevDamage = mCurrDamage;
		mCurrDamage = isApplyMaxDamage ? Math.Min(mCurrDamage + damage, mMaxDamage) : mCurrDamage + damage;
		Refresh();
	}

	public void Show(bool show, Type type = Type.ClanBoss) {
		mIsShow = show;
		mType = type;
		GetComponent<UIWidget>().alpha = show ? 1 : 0;
		SetPosition(mType);
		SetColor(mType);
	}

	void Awake()
    {
		// Expects Container/Prev with a UILabel and a TweenAlpha, and Container/Curr with a
		// UILabel and a TweenColor; Prev's starting local position is kept for ResetPosition.
		mTrContainer = transform.Find("Container");
		mTrPrevDamage = transform.Find("Container/Prev");
		mTrCurrDamage = transform.Find("Container/Curr");
		mLblPrevDamage = mTrPrevDamage.GetComponent<UILabel>();
		mLblCurrDamage = mTrCurrDamage.GetComponent<UILabel>();
		mTcCurrDamage = mTrCurrDamage.GetComponent<TweenColor>();
		mTaPrevDamange = mTrPrevDamage.GetComponent<TweenAlpha>();
		mLocalPosPrevDamage = mTrPrevDamage.localPosition;

		mLblPrevDamage.text = Utils.ToCurrency(0u);
		mLblCurrDamage.text = Utils.ToCurrency(0u);
    }

	void Refresh() {
		// Each count starts from the number the label shows now, so a change made during an
		// animation continues from the displayed value.
		LeanTween.value(gameObject, OnUpdateNumberPrev, float.Parse(mLblPrevDamage.text), mPrevDamage, mAnimationTime).setLoopOnce().setEaseLinear();
		LeanTween.value(gameObject, OnUpdateNumberCurr, float.Parse(mLblCurrDamage.text), mCurrDamage, mAnimationTime).setLoopOnce().setEaseLinear();

		iTween.ShakePosition(mTrContainer.gameObject, iTween.Hash(
			"x", UnityEngine.Random.Range(mShakeLocalRandomRangeMin, mShakeLocalRandomRangeMax),
			"y", UnityEngine.Random.Range(mShakeLocalRandomRangeMin, mShakeLocalRandomRangeMax),
			"time", mAnimationTime,
			"islocal", true,
			"looptype", iTween.LoopType.none,
			"easetype", iTween.EaseType.linear,
			"oncomplete", "ResetPosition",
			"oncompletetarget", this.gameObject
		));
		iTween.ShakePosition(mTrPrevDamage.gameObject, iTween.Hash(
			"x", UnityEngine.Random.Range(mShakeLocalRandomRangeMin, mShakeLocalRandomRangeMax),
			"y", UnityEngine.Random.Range(mShakeLocalRandomRangeMin, mShakeLocalRandomRangeMax),
			"time", mAnimationTime,
			"islocal", true,
			"looptype", iTween.LoopType.none,
			"easetype", iTween.EaseType.linear,
			"oncomplete", "ResetPosition",
			"oncompletetarget", this.gameObject
		));
		// Rewinding before enabling replays the colour and alpha tweens from their start on every
		// change.
		mTcCurrDamage.ResetToBeginning();
		mTaPrevDamange.ResetToBeginning();

		mTcCurrDamage.enabled = true;
		mTaPrevDamange.enabled = true;
	}

	/// <summary>
	/// Undoes the offsets the shakes leave, putting Prev back where Awake found it.
	/// </summary>
	void ResetPosition() {
		mTrContainer.transform.localPosition = Vector3.zero;
		mTrCurrDamage.transform.localPosition = Vector3.zero;
		mTrPrevDamage.transform.localPosition = mLocalPosPrevDamage;
	}

	void OnUpdateNumberPrev(float val, float ratio) {
		// A long keeps totals above uint.MaxValue; ToCurrency prints nothing for a long zero.
		mLblPrevDamage.text = (long)val != 0 ? Utils.ToCurrency((long)val) : "0";
	}

	void OnUpdateNumberCurr(float val, float ratio) {
		mLblCurrDamage.text = (long)val != 0 ? Utils.ToCurrency((long)val) : "0";
	}

	void SetPosition(Type type) {
		Vector3 localPos = transform.localPosition;
		if (type == Type.ClanBoss) {
			transform.localPosition = new Vector3(localPos.x, -53, localPos.z);
		}
		else if (type == Type.GoldBoss) {
			transform.localPosition = new Vector3(localPos.x, -33, localPos.z);
		}

	}

	void SetColor(Type type) {
		if (type == Type.ClanBoss) {
			mLblPrevDamage.color = NGUIMath.HexToColor(0xFE000780);
			mTcCurrDamage.from = NGUIMath.HexToColor(0xFE0007FF);
		}
		else if (type == Type.GoldBoss) {
			mLblPrevDamage.color = NGUIMath.HexToColor(0xFFD42880);
			mTcCurrDamage.from = NGUIMath.HexToColor(0xFFD428FF);
		}
	}
}
