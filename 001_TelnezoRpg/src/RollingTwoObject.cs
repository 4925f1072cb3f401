/*
 * Slides two child objects so that one replaces the other in the centre. Awake takes the first
 * child of Curr and Next, keeps the current one at its start position and parks the other
 * mDistance to the left. Rolling tweens the current item off one side while the other enters from
 * the opposite side, then swaps the two references so that GetCurrItem returns the item now shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class RollingTwoObject : MonoBehaviour {

	public delegate void DeleOnBegin();

	[SerializeField]
	public float mRollingDuration = 1f;
	public float mDistance = 100f;

	public DeleOnBegin SetOnBegin;

	private bool mIsRolling = false;


	private GameObject mCurrentItem;
	private GameObject mNextRollingItem;


	private Vector3 mCenterPos = Vector3.zero;
	private Vector3 mRightHidePos = Vector3.zero;
	private Vector3 mLeftHidePos = Vector3.zero;

	// Use this for initialization
	void Awake () {
		mCurrentItem = transform.Find("Curr").GetChild(0).gameObject;
		mNextRollingItem = transform.Find("Next").GetChild(0).gameObject;

		mCenterPos = mCurrentItem.transform.localPosition;
		// With the centre at x 0 and mDistance 100, the hide positions are x 100 and x -100.
		mRightHidePos = new Vector3(mCenterPos.x + mDistance, mCenterPos.y, mCenterPos.z);
		mLeftHidePos = new Vector3(mCenterPos.x - mDistance, mCenterPos.y, mCenterPos.z);


		mCurrentItem.transform.localPosition = mCenterPos;
		mNextRollingItem.transform.localPosition = mLeftHidePos;
	}



	public void Rolling(bool bLeft)
	{
		// Calls made during a roll are ignored until the final sequence step clears the flag.
		if(mIsRolling) return;

		mIsRolling = true;

		if(SetOnBegin != null)
		{
			SetOnBegin();
		}

		LTSeq seq = LeanTween.sequence(true);

		seq.append(delegate() {

			Dictionary<bool, Vector3> dicPos = new Dictionary<bool, Vector3>();
			dicPos.Add(true, mRightHidePos);
			dicPos.Add(false, mLeftHidePos);

			Dictionary<bool, Vector3> dicNextPos = new Dictionary<bool, Vector3>();
			dicNextPos.Add(true, mLeftHidePos);
			dicNextPos.Add(false, mRightHidePos);

			mCurrentItem.transform.localPosition = mCenterPos;
			// For bLeft true, the next item starts on the right and the current one leaves to the
			// left; false mirrors this.
			mNextRollingItem.transform.localPosition = dicPos[bLeft];

			LeanTween.moveLocal(mCurrentItem.gameObject, dicNextPos[bLeft], mRollingDuration).setLoopOnce().setEase(LeanTweenType.easeInOutQuad);
			LeanTween.moveLocal(mNextRollingItem.gameObject, mCenterPos, mRollingDuration).setLoopOnce().setEase(LeanTweenType.easeInOutQuad);
		});


		// The wait runs slightly longer than the tweens, so the swap happens after both moves
		// finish.
		seq.append(mRollingDuration + 0.1f);

		seq.append (delegate() {

			SwapItem();

			mIsRolling = false;
		});

	}


	private void SwapItem()
	{
		GameObject swapTemp = mCurrentItem;

		mCurrentItem = mNextRollingItem;
		mNextRollingItem = swapTemp;
	}

	public GameObject GetCurrItem () {
		return mCurrentItem;
	}
	public GameObject GetNextRollingItem () {
		return mNextRollingItem;
	}
}
