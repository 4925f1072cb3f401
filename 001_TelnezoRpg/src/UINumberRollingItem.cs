/*
 * One digit roller: a scroll view over ten labels for 0 to 9 that scrolls forward to a target
 * digit. Awake clones NumberTemplate into Content ten times and sets the UIWrapContent item size.
 * SetNumber refuses while a roll is running and otherwise starts CoSetNumber, which tweens a
 * scroll distance from GetNextItemPos and applies it through OnUpdateScroll. SetOnRolling is told
 * true when a roll starts, and false when it ends or when OnDisable cuts it short.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;

public class UINumberRollingItem : MonoBehaviour
{
    public int itemSize = 0;
    public Color activateNumberColor = Color.yellow;
    public Color deactivateNumberColor = Color.white;

	/// <param name="rollingOnGoing">If set to <c>true</c> rolling on going.</param>
	public delegate void OnRolling (bool rollingOnGoing);

	/// <summary>
	/// Starts as an empty handler so it can be invoked without a null check.
	/// </summary>
	public OnRolling  SetOnRolling = (rollingOnGoing) =>{ };


    private Transform mTrContent;
    private UIScrollView mScrollView;

    private int mCurrNumber = 0;
    /// <summary>
    /// Last tween value already applied, so OnUpdateScroll moves only by the difference; it is
    /// reset to 0 at the start of each roll.
    /// </summary>
    private float mScrollPrevVal = 0f;

	/// <summary>
	/// 是否正在动作
	/// </summary>
    private bool mIsRolling = false;
    private bool mIsActive = false;
    /// <summary>
    /// Last value tween started, kept so that OnDisable can end it.
    /// </summary>
    private LTDescr mLtDescr;

    void Awake()
    {
        var numberTemplate = transform.Find("NumberTemplate");
        var content = transform.Find("Content");
        if (numberTemplate != null && content != null)
        {
            mTrContent = content;
            var wrapContent = content.GetComponent<UIWrapContent>();
            if (wrapContent != null)
            {
                wrapContent.itemSize = itemSize;
            }
            for (int i = 0; i < 10; i++)
            {
                var item = NGUITools.AddChild(content.gameObject, numberTemplate.gameObject);
                if (item != null)
                {
                    var numberLabel = item.GetComponent<UILabel>();
                    if (numberLabel != null)
                    {
                        numberLabel.text = i.ToString();
                        numberLabel.color = deactivateNumberColor;
                    }
                    var localPos = item.transform.localPosition;
                    // Label i sits i item sizes below the first; with itemSize 50, the 7 sits at y
                    // = -350.
                    localPos.y = i * -itemSize;
                    item.transform.localPosition = localPos;
                    item.name = i.ToString();
                }
            }
            NGUITools.SetActive(numberTemplate.gameObject, false);
        }

        mScrollView = GetComponent<UIScrollView>();
    }
    // Use this for initialization
    void Start()
    {

    }
   
	/// <summary>
	/// 목표 그림의 정보获取
	/// </summary>
	/// <returns>The next item position.</returns>
	/// <param name="fromNum">From number.</param>
	/// <param name="toNum">To number.</param>
    float GetNextItemPos(int fromNum, int toNum)
    {
        // The distance always runs forward with wrap-around: 3 to 7 is 4 items, 7 to 3 is 10 - 7 +
        // 3 = 6 items, equal digits give 0, and 0 to 10 gives one full turn of 10 items.
        if (fromNum < toNum)
        {
            return ((toNum - fromNum) * itemSize);
        }
        else if (fromNum > toNum)
        {
            return ((10 - fromNum + toNum) * itemSize);
        }
        return 0;
    }

    public void SetTextActiveColor(bool active)
    {
        // mIsActive starts false, matching the colour Awake gives every label, so a first call
        // with false changes nothing.
        if (mIsActive == active)
        {
            return;
        }
        if (mTrContent == null)
        {
            return;
        }
        mIsActive = active;

        foreach (Transform child in mTrContent) {
            var numberLabel = child.GetComponent<UILabel>();
            if (numberLabel != null)
            {
                numberLabel.color = active ? activateNumberColor : deactivateNumberColor;
            }
        }
    }

    /// <summary>
    /// 목표 번호 설정하기
    /// </summary>
    /// <param name="number">Number.</param>
    /// <param name="animationTime">Animation time.</param>
    /// <param name="rollingPageCnt">Rolling page cnt.</param>
    /// <param name="tweenType">Tween type.</param>
    public bool SetNumber(int number, float animationTime = 1.0f, int rollingPageCnt = 0, LeanTweenType tweenType = LeanTweenType.easeInOutSine)
    {
        if (mIsRolling)
        {
            return false;
        }
        if (mScrollView == null)
        {
            return false;
        }

        StartCoroutine(CoSetNumber(number, animationTime, rollingPageCnt, tweenType));

        return true;
    }

    IEnumerator CoSetNumber(int number, float animationTime, int rollingPageCnt, LeanTweenType tweenType)
    {
        mIsRolling = true;
		SetOnRolling (mIsRolling);

        var prevNum = mCurrNumber;
        mCurrNumber = number;
        mScrollPrevVal = 0;

        var gap = GetNextItemPos(prevNum, mCurrNumber);
        var onePageGap = GetNextItemPos(0, 10);

        // An instant move uses only the digit gap, so rollingPageCnt has no effect here.
        if (animationTime <= 0f)
        {
            mScrollView.MoveRelative(new Vector3(0, gap, 0));
        }
        else
        {
            // Example with itemSize 50, going from 7 to 3 with one extra page: 300 + 500 = 800
            // units, and the sound loop then queues 8 sounds spread evenly over the animation.
            var applyVal = gap + (rollingPageCnt * onePageGap);
            mLtDescr = LeanTween.value(gameObject, this.OnUpdateScroll, 0,
                applyVal, animationTime).setLoopOnce().setEase(tweenType);
            SoundManager SoundManager =MonoBehaviourSingleton<SoundManager>.instance;
            if (applyVal != 0)
            {
                // Integer division gives one sound per 100 units, so a scroll under 100 plays
                // none.
                int scrollingSeConunt = (int)(applyVal / 100);
                for (int i = 0; i < scrollingSeConunt; ++i)
                {
                    SoundManager.PlaySound(SoundManager.SoundType.monster_fruit_expup, animationTime * i / scrollingSeConunt);
                }
            }
		yield return new WaitForSeconds(animationTime);
        }
        mIsRolling = false;
        SetOnRolling(mIsRolling);
        yield break;
    }

    void OnUpdateScroll(float val, float ratio)
    {
        float add = val - mScrollPrevVal;
        mScrollPrevVal = val;
        mScrollView.MoveRelative(new Vector3(0, add, 0));
    }

	/// <summary>
	/// 비활성化时结束动效
	/// </summary>
    void OnDisable()
    {
        if (mLtDescr != null)
        {
            mLtDescr.setPassed(1.0f);
        }
        // Deactivating the GameObject stops CoSetNumber before it can clear mIsRolling, so the
        // flag is cleared here; otherwise every later SetNumber would return false.
        if (mIsRolling)
        {
            mIsRolling = false;
            SetOnRolling(mIsRolling);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
