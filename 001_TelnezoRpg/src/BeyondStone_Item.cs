using Protocol;
using UnityEngine;

/// <summary>
/// The icon of a star stone (or another item): its sprite in "Icon", the count held in "Count", a
/// grade frame in "Grade", the selection mark in "Select" and the event sale mark in "Sale".
/// </summary>
public class BeyondStone_Item : MonoBehaviour
{
    public enum BeyondType
    {
        HaveCount
    }

    private UISprite mIcon;
    private UILabel mCount;

    private void Awake()
    {
        mIcon = transform.Find("Icon").GetComponent<UISprite>();
        mCount = transform.Find("Count").GetComponent<UILabel>();
    }

    /// <summary>
    /// The item with the count held; hideCount leaves the count out, greyWhenNone greys the icon
    /// while none is held, isResult marks the icon as what a combine or divide gives, onSale shows
    /// the event sale mark.
    /// </summary>
    public void SetData(MsgItem item, uint count, bool hideCount, bool greyWhenNone, CommonIcon.IconType iconType, bool isResult, bool onSale)
    {
        Show(item, count, hideCount, greyWhenNone, isResult);
        Transform grade = transform.Find("Grade");
        NGUITools.SetActive(grade.gameObject, iconType == CommonIcon.IconType.BEYOND_STONE_GRADE);
        if (iconType == CommonIcon.IconType.BEYOND_STONE_GRADE)
        {
            grade.GetComponent<UISprite>().spriteName = "beyond_stone_grade_" + item.grade;
        }
        NGUITools.SetActive(transform.Find("Sale").gameObject, onSale);
    }

    /// <summary>The item with the count the user holds (HaveCount).</summary>
    public void SetData(MsgItem item, uint count, bool hideCount, bool greyWhenNone, BeyondType type, bool isResult = false)
    {
        Show(item, count, hideCount, greyWhenNone, isResult);
    }

    public void SetFontColor(Color color)
    {
        mCount.color = color;
    }

    public void SetSelect(bool select)
    {
        NGUITools.SetActive(transform.Find("Select").gameObject, select);
    }

    private void Show(MsgItem item, uint count, bool hideCount, bool greyWhenNone, bool isResult)
    {
        mIcon.spriteName = item.icon;
        mIcon.color = greyWhenNone && count == 0 ? Color.gray : Color.white;
        NGUITools.SetActive(mCount.gameObject, !hideCount);
        mCount.text = count.ToString("N0");
        NGUITools.SetActive(transform.Find("Result").gameObject, isResult);
    }
}
