/*
 * Drives a row of digit rollers to show an integer. Awake keeps only the numbers entries that have
 * a UINumberRollingItem. CoSetNumber hands each kept item one decimal digit, waiting eachGap
 * seconds between items when eachGap is above zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UINumberRolling : MonoBehaviour
{
    public List<GameObject> numbers = new List<GameObject>();

    private int mNumber;

    private List<UINumberRollingItem> mRollingItems = new List<UINumberRollingItem>();

    void Awake()
    {
        // A skipped entry shifts every later digit to the next kept item, since items are indexed
        // by their position in mRollingItems.
        foreach (var num in numbers)
        {
            if (num == null)
                continue;

            var item = num.GetComponent<UINumberRollingItem>();
            if (item == null)
                continue;
            mRollingItems.Add(item);
        }
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetNumber(int num, float animationTime = 1.0f, int rollingPageCnt = 0, LeanTweenType tweenType = LeanTweenType.easeInOutSine, float eachGap = 0f)
    {
        StartCoroutine(CoSetNumber(num, animationTime, rollingPageCnt, tweenType, eachGap));
    }

    /// <summary>
    /// 挤压获取的数值
    /// </summary>
    IEnumerator CoSetNumber(int num, float animationTime, int rollingPageCnt, LeanTweenType tweenType, float eachGap)
    {
        mNumber = num;

        string str = num.ToString();
        var sheft = new List<char>(str.ToCharArray());
        // Reversing puts the ones digit first, so item 0 shows the ones. Example: 305 on five
        // items sets items 0 to 2 to 5, 0 and 3 in the active colour, and sets items 3 and 4 to 0
        // at once in the inactive colour; digits beyond the item count are not shown.
        sheft.Reverse();

        for (int i = 0; i < mRollingItems.Count; i++)
        {
            var item = mRollingItems[i];

            if (i < sheft.Count)
            {
                int num2 = int.Parse(sheft[i].ToString());
                item.SetTextActiveColor(true);
                item.SetNumber(num2, animationTime, rollingPageCnt, tweenType);
            }
            else
            {
                item.SetTextActiveColor(false);
                item.SetNumber(0, 0, 0, LeanTweenType.linear);
            }
            if (eachGap > 0)
            {
                yield return new WaitForSeconds(eachGap);
            }
        }
        yield break;

    }

}
